namespace 小书童.ModelForms
{
    partial class FrmTxtFileSpliter
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTxtFileSpliter));
            this.grpStep1_SelectTextfile = new System.Windows.Forms.GroupBox();
            this.labSourceFileInfo = new System.Windows.Forms.Label();
            this.btnSelectSourceTxtFile = new 小书童.UC.UC_ImageButton();
            this.txtSourceTxtFile = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.grpStep2_SplitSetting = new System.Windows.Forms.GroupBox();
            this.btnSelectDestDir = new 小书童.UC.UC_ImageButton();
            this.labAboutHowManyFile = new System.Windows.Forms.Label();
            this.txtCharCount = new System.Windows.Forms.NumericUpDown();
            this.txtFileCount = new System.Windows.Forms.NumericUpDown();
            this.rbtSplitType_FileCount = new System.Windows.Forms.RadioButton();
            this.rbtSplitType_CharCount = new System.Windows.Forms.RadioButton();
            this.label10 = new System.Windows.Forms.Label();
            this.txtFileSavePath = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.grpStep3_MessageBox = new System.Windows.Forms.GroupBox();
            this.txtProgress = new System.Windows.Forms.TextBox();
            this.btBeginSplite = new 小书童.UC.UC_ImageButton();
            this.grpStep1_SelectTextfile.SuspendLayout();
            this.grpStep2_SplitSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCharCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFileCount)).BeginInit();
            this.grpStep3_MessageBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpStep1_SelectTextfile
            // 
            this.grpStep1_SelectTextfile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpStep1_SelectTextfile.Controls.Add(this.labSourceFileInfo);
            this.grpStep1_SelectTextfile.Controls.Add(this.btnSelectSourceTxtFile);
            this.grpStep1_SelectTextfile.Controls.Add(this.txtSourceTxtFile);
            this.grpStep1_SelectTextfile.Controls.Add(this.label1);
            this.grpStep1_SelectTextfile.Location = new System.Drawing.Point(7, 30);
            this.grpStep1_SelectTextfile.Name = "grpStep1_SelectTextfile";
            this.grpStep1_SelectTextfile.Size = new System.Drawing.Size(630, 72);
            this.grpStep1_SelectTextfile.TabIndex = 1;
            this.grpStep1_SelectTextfile.TabStop = false;
            this.grpStep1_SelectTextfile.Text = "第一步：选择要拆分的文本文件";
            // 
            // labSourceFileInfo
            // 
            this.labSourceFileInfo.AutoSize = true;
            this.labSourceFileInfo.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.labSourceFileInfo.Location = new System.Drawing.Point(94, 50);
            this.labSourceFileInfo.Name = "labSourceFileInfo";
            this.labSourceFileInfo.Size = new System.Drawing.Size(89, 12);
            this.labSourceFileInfo.TabIndex = 0;
            this.labSourceFileInfo.Text = "源文件编码格式";
            // 
            // btnSelectSourceTxtFile
            // 
            this.btnSelectSourceTxtFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectSourceTxtFile.BackColor = System.Drawing.Color.Transparent;
            this.btnSelectSourceTxtFile.ButtonText = "浏览(&B)";
            this.btnSelectSourceTxtFile.HoverImage = global::小书童.Properties.Resources.ImageButton_Small_Hover_60x19;
            this.btnSelectSourceTxtFile.Image = global::小书童.Properties.Resources.ImageButton_Small_60x19;
            this.btnSelectSourceTxtFile.Location = new System.Drawing.Point(552, 27);
            this.btnSelectSourceTxtFile.Name = "btnSelectSourceTxtFile";
            this.btnSelectSourceTxtFile.Size = new System.Drawing.Size(60, 19);
            this.btnSelectSourceTxtFile.TabIndex = 2;
            this.btnSelectSourceTxtFile.TextColor = System.Drawing.Color.White;
            this.btnSelectSourceTxtFile.Click += new System.EventHandler(this.btnSelectSourceTxtFile_Click);
            // 
            // txtSourceTxtFile
            // 
            this.txtSourceTxtFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSourceTxtFile.Location = new System.Drawing.Point(96, 27);
            this.txtSourceTxtFile.Name = "txtSourceTxtFile";
            this.txtSourceTxtFile.Size = new System.Drawing.Size(455, 21);
            this.txtSourceTxtFile.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "源文本文件：";
            // 
            // grpStep2_SplitSetting
            // 
            this.grpStep2_SplitSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpStep2_SplitSetting.Controls.Add(this.txtFileSavePath);
            this.grpStep2_SplitSetting.Controls.Add(this.label6);
            this.grpStep2_SplitSetting.Controls.Add(this.labAboutHowManyFile);
            this.grpStep2_SplitSetting.Controls.Add(this.txtCharCount);
            this.grpStep2_SplitSetting.Controls.Add(this.txtFileCount);
            this.grpStep2_SplitSetting.Controls.Add(this.rbtSplitType_FileCount);
            this.grpStep2_SplitSetting.Controls.Add(this.rbtSplitType_CharCount);
            this.grpStep2_SplitSetting.Controls.Add(this.label10);
            this.grpStep2_SplitSetting.Controls.Add(this.btnSelectDestDir);
            this.grpStep2_SplitSetting.Location = new System.Drawing.Point(7, 109);
            this.grpStep2_SplitSetting.Name = "grpStep2_SplitSetting";
            this.grpStep2_SplitSetting.Size = new System.Drawing.Size(630, 108);
            this.grpStep2_SplitSetting.TabIndex = 1;
            this.grpStep2_SplitSetting.TabStop = false;
            this.grpStep2_SplitSetting.Text = "第二步：文本分割配置";
            // 
            // btnSelectDestDir
            // 
            this.btnSelectDestDir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectDestDir.BackColor = System.Drawing.Color.Transparent;
            this.btnSelectDestDir.ButtonText = "浏览(&B)";
            this.btnSelectDestDir.HoverImage = global::小书童.Properties.Resources.ImageButton_Small_Hover_60x19;
            this.btnSelectDestDir.Image = global::小书童.Properties.Resources.ImageButton_Small_60x19;
            this.btnSelectDestDir.Location = new System.Drawing.Point(552, 24);
            this.btnSelectDestDir.Name = "btnSelectDestDir";
            this.btnSelectDestDir.Size = new System.Drawing.Size(60, 19);
            this.btnSelectDestDir.TabIndex = 2;
            this.btnSelectDestDir.TextColor = System.Drawing.Color.White;
            this.btnSelectDestDir.Click += new System.EventHandler(this.btnSelectDestDir_Click);
            // 
            // labAboutHowManyFile
            // 
            this.labAboutHowManyFile.AutoSize = true;
            this.labAboutHowManyFile.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.labAboutHowManyFile.Location = new System.Drawing.Point(375, 59);
            this.labAboutHowManyFile.Name = "labAboutHowManyFile";
            this.labAboutHowManyFile.Size = new System.Drawing.Size(71, 12);
            this.labAboutHowManyFile.TabIndex = 13;
            this.labAboutHowManyFile.Text = "(约0个文件)";
            // 
            // txtCharCount
            // 
            this.txtCharCount.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.txtCharCount.Location = new System.Drawing.Point(259, 54);
            this.txtCharCount.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.txtCharCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtCharCount.Name = "txtCharCount";
            this.txtCharCount.Size = new System.Drawing.Size(69, 21);
            this.txtCharCount.TabIndex = 12;
            this.txtCharCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtCharCount.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.txtCharCount.ValueChanged += new System.EventHandler(this.txtCharCount_ValueChanged);
            // 
            // txtFileCount
            // 
            this.txtFileCount.Enabled = false;
            this.txtFileCount.Location = new System.Drawing.Point(259, 81);
            this.txtFileCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtFileCount.Name = "txtFileCount";
            this.txtFileCount.Size = new System.Drawing.Size(69, 21);
            this.txtFileCount.TabIndex = 11;
            this.txtFileCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtFileCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // rbtSplitType_FileCount
            // 
            this.rbtSplitType_FileCount.AutoSize = true;
            this.rbtSplitType_FileCount.Location = new System.Drawing.Point(96, 82);
            this.rbtSplitType_FileCount.Name = "rbtSplitType_FileCount";
            this.rbtSplitType_FileCount.Size = new System.Drawing.Size(299, 16);
            this.rbtSplitType_FileCount.TabIndex = 9;
            this.rbtSplitType_FileCount.Text = "按文件个数分割，  分割到            个文件中。";
            this.rbtSplitType_FileCount.UseVisualStyleBackColor = true;
            this.rbtSplitType_FileCount.CheckedChanged += new System.EventHandler(this.rbtSplitType_CheckedChanged);
            // 
            // rbtSplitType_CharCount
            // 
            this.rbtSplitType_CharCount.AutoSize = true;
            this.rbtSplitType_CharCount.Checked = true;
            this.rbtSplitType_CharCount.Location = new System.Drawing.Point(96, 57);
            this.rbtSplitType_CharCount.Name = "rbtSplitType_CharCount";
            this.rbtSplitType_CharCount.Size = new System.Drawing.Size(287, 16);
            this.rbtSplitType_CharCount.TabIndex = 10;
            this.rbtSplitType_CharCount.TabStop = true;
            this.rbtSplitType_CharCount.Text = "按字数分割文本，每个文件            个字符。";
            this.rbtSplitType_CharCount.UseVisualStyleBackColor = true;
            this.rbtSplitType_CharCount.CheckedChanged += new System.EventHandler(this.rbtSplitType_CheckedChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(31, 59);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 12);
            this.label10.TabIndex = 8;
            this.label10.Text = "分割方式：";
            // 
            // txtFileSavePath
            // 
            this.txtFileSavePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFileSavePath.BackColor = System.Drawing.Color.GhostWhite;
            this.txtFileSavePath.Location = new System.Drawing.Point(96, 24);
            this.txtFileSavePath.Name = "txtFileSavePath";
            this.txtFileSavePath.ReadOnly = true;
            this.txtFileSavePath.Size = new System.Drawing.Size(455, 21);
            this.txtFileSavePath.TabIndex = 15;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(19, 29);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(77, 12);
            this.label6.TabIndex = 14;
            this.label6.Text = "保存到目录：";
            // 
            // grpStep3_MessageBox
            // 
            this.grpStep3_MessageBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpStep3_MessageBox.BackColor = System.Drawing.Color.Transparent;
            this.grpStep3_MessageBox.Controls.Add(this.txtProgress);
            this.grpStep3_MessageBox.Location = new System.Drawing.Point(7, 224);
            this.grpStep3_MessageBox.Name = "grpStep3_MessageBox";
            this.grpStep3_MessageBox.Size = new System.Drawing.Size(481, 147);
            this.grpStep3_MessageBox.TabIndex = 8;
            this.grpStep3_MessageBox.TabStop = false;
            this.grpStep3_MessageBox.Text = "分割进度信息";
            // 
            // txtProgress
            // 
            this.txtProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtProgress.BackColor = System.Drawing.SystemColors.HighlightText;
            this.txtProgress.ForeColor = System.Drawing.Color.Maroon;
            this.txtProgress.Location = new System.Drawing.Point(7, 19);
            this.txtProgress.Multiline = true;
            this.txtProgress.Name = "txtProgress";
            this.txtProgress.ReadOnly = true;
            this.txtProgress.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtProgress.Size = new System.Drawing.Size(468, 120);
            this.txtProgress.TabIndex = 0;
            // 
            // btBeginSplite
            // 
            this.btBeginSplite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btBeginSplite.BackColor = System.Drawing.Color.Transparent;
            this.btBeginSplite.ButtonText = "开始分割(&S)";
            this.btBeginSplite.HoverImage = ((System.Drawing.Bitmap)(resources.GetObject("btBeginSplite.HoverImage")));
            this.btBeginSplite.Image = ((System.Drawing.Image)(resources.GetObject("btBeginSplite.Image")));
            this.btBeginSplite.Location = new System.Drawing.Point(504, 236);
            this.btBeginSplite.Name = "btBeginSplite";
            this.btBeginSplite.Size = new System.Drawing.Size(126, 30);
            this.btBeginSplite.TabIndex = 9;
            this.btBeginSplite.TextColor = System.Drawing.Color.White;
            this.btBeginSplite.Click += new System.EventHandler(this.btBeginSplite_Click);
            // 
            // FrmTxtFileSpliter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(643, 371);
            this.Controls.Add(this.btBeginSplite);
            this.Controls.Add(this.grpStep3_MessageBox);
            this.Controls.Add(this.grpStep2_SplitSetting);
            this.Controls.Add(this.grpStep1_SelectTextfile);
            this.EnabledCloseButton = true;
            this.Icon = global::小书童.Properties.Resources.FormIcon_ProjectEditor;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FrmTxtFileSpliter";
            this.Text = "文本文件分割助手";
            this.Controls.SetChildIndex(this.grpStep1_SelectTextfile, 0);
            this.Controls.SetChildIndex(this.grpStep2_SplitSetting, 0);
            this.Controls.SetChildIndex(this.grpStep3_MessageBox, 0);
            this.Controls.SetChildIndex(this.btBeginSplite, 0);
            this.grpStep1_SelectTextfile.ResumeLayout(false);
            this.grpStep1_SelectTextfile.PerformLayout();
            this.grpStep2_SplitSetting.ResumeLayout(false);
            this.grpStep2_SplitSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCharCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFileCount)).EndInit();
            this.grpStep3_MessageBox.ResumeLayout(false);
            this.grpStep3_MessageBox.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox grpStep1_SelectTextfile;
        private System.Windows.Forms.Label labSourceFileInfo;
        private 小书童.UC.UC_ImageButton btnSelectSourceTxtFile;
        private System.Windows.Forms.TextBox txtSourceTxtFile;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox grpStep2_SplitSetting;
        private System.Windows.Forms.TextBox txtFileSavePath;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label labAboutHowManyFile;
        private System.Windows.Forms.NumericUpDown txtCharCount;
        private System.Windows.Forms.NumericUpDown txtFileCount;
        private System.Windows.Forms.RadioButton rbtSplitType_FileCount;
        private System.Windows.Forms.RadioButton rbtSplitType_CharCount;
        private System.Windows.Forms.Label label10;
        private 小书童.UC.UC_ImageButton btnSelectDestDir;
        private System.Windows.Forms.GroupBox grpStep3_MessageBox;
        private System.Windows.Forms.TextBox txtProgress;
        private 小书童.UC.UC_ImageButton btBeginSplite;
    }
}
