namespace 小书童.ModelForms
{
    partial class FrmBookProject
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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBookProject));
            this.label1 = new System.Windows.Forms.Label();
            this.txtBookName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtAuthor = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtBookFileOutputDir = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.panContentType = new System.Windows.Forms.Panel();
            this.cbbImageBookType = new System.Windows.Forms.ComboBox();
            this.rbtContentType_Text = new System.Windows.Forms.RadioButton();
            this.rbtContentType_Image = new System.Windows.Forms.RadioButton();
            this.txtBookProjectFilePath = new System.Windows.Forms.TextBox();
            this.picCoverImage = new System.Windows.Forms.PictureBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtMaker = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnSaveBook = new 小书童.UC.UC_ImageButton();
            this.btnCancel = new 小书童.UC.UC_ImageButton();
            this.labImageBookDescription = new System.Windows.Forms.Label();
            this.panContentType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCoverImage)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(84, 61);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "电子书名称：";
            // 
            // txtBookName
            // 
            this.txtBookName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBookName.Location = new System.Drawing.Point(155, 57);
            this.txtBookName.Name = "txtBookName";
            this.txtBookName.Size = new System.Drawing.Size(296, 21);
            this.txtBookName.TabIndex = 2;
            this.txtBookName.TextChanged += new System.EventHandler(this.txtBookName_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(120, 100);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "作者：";
            // 
            // txtAuthor
            // 
            this.txtAuthor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAuthor.Location = new System.Drawing.Point(155, 96);
            this.txtAuthor.Name = "txtAuthor";
            this.txtAuthor.Size = new System.Drawing.Size(296, 21);
            this.txtAuthor.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(72, 178);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(89, 12);
            this.label3.TabIndex = 1;
            this.label3.Text = "图书内容类型：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(36, 217);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(125, 12);
            this.label4.TabIndex = 1;
            this.label4.Text = "生成电子书默认目录：";
            // 
            // txtBookFileOutputDir
            // 
            this.txtBookFileOutputDir.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBookFileOutputDir.Cursor = System.Windows.Forms.Cursors.Hand;
            this.txtBookFileOutputDir.Location = new System.Drawing.Point(155, 213);
            this.txtBookFileOutputDir.Name = "txtBookFileOutputDir";
            this.txtBookFileOutputDir.Size = new System.Drawing.Size(296, 21);
            this.txtBookFileOutputDir.TabIndex = 2;
            this.txtBookFileOutputDir.Click += new System.EventHandler(this.txtBookFileOutputDir_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(48, 256);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(113, 12);
            this.label5.TabIndex = 1;
            this.label5.Text = "项目文件保存路径：";
            // 
            // panContentType
            // 
            this.panContentType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panContentType.Controls.Add(this.cbbImageBookType);
            this.panContentType.Controls.Add(this.rbtContentType_Text);
            this.panContentType.Controls.Add(this.rbtContentType_Image);
            this.panContentType.Location = new System.Drawing.Point(155, 173);
            this.panContentType.Name = "panContentType";
            this.panContentType.Size = new System.Drawing.Size(296, 23);
            this.panContentType.TabIndex = 3;
            // 
            // cbbImageBookType
            // 
            this.cbbImageBookType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbImageBookType.FormattingEnabled = true;
            this.cbbImageBookType.Items.AddRange(new object[] {
            "漫画",
            "杂志",
            "照片"});
            this.cbbImageBookType.Location = new System.Drawing.Point(178, 1);
            this.cbbImageBookType.Name = "cbbImageBookType";
            this.cbbImageBookType.Size = new System.Drawing.Size(118, 20);
            this.cbbImageBookType.TabIndex = 2;
            this.cbbImageBookType.Visible = false;
            this.cbbImageBookType.SelectedIndexChanged += new System.EventHandler(this.rbtBookType_CheckedChanged);
            // 
            // rbtContentType_Text
            // 
            this.rbtContentType_Text.AutoSize = true;
            this.rbtContentType_Text.Location = new System.Drawing.Point(0, 3);
            this.rbtContentType_Text.Name = "rbtContentType_Text";
            this.rbtContentType_Text.Size = new System.Drawing.Size(83, 16);
            this.rbtContentType_Text.TabIndex = 1;
            this.rbtContentType_Text.TabStop = true;
            this.rbtContentType_Text.Text = "文本电子书";
            this.rbtContentType_Text.UseVisualStyleBackColor = true;
            this.rbtContentType_Text.CheckedChanged += new System.EventHandler(this.rbtBookType_CheckedChanged);
            // 
            // rbtContentType_Image
            // 
            this.rbtContentType_Image.AutoSize = true;
            this.rbtContentType_Image.Location = new System.Drawing.Point(89, 3);
            this.rbtContentType_Image.Name = "rbtContentType_Image";
            this.rbtContentType_Image.Size = new System.Drawing.Size(83, 16);
            this.rbtContentType_Image.TabIndex = 0;
            this.rbtContentType_Image.TabStop = true;
            this.rbtContentType_Image.Text = "漫画电子书";
            this.rbtContentType_Image.UseVisualStyleBackColor = true;
            this.rbtContentType_Image.CheckedChanged += new System.EventHandler(this.rbtBookType_CheckedChanged);
            // 
            // txtBookProjectFilePath
            // 
            this.txtBookProjectFilePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBookProjectFilePath.Cursor = System.Windows.Forms.Cursors.Hand;
            this.txtBookProjectFilePath.Location = new System.Drawing.Point(155, 252);
            this.txtBookProjectFilePath.Name = "txtBookProjectFilePath";
            this.txtBookProjectFilePath.Size = new System.Drawing.Size(296, 21);
            this.txtBookProjectFilePath.TabIndex = 2;
            this.txtBookProjectFilePath.Click += new System.EventHandler(this.txtBookProjectFilePath_Click);
            // 
            // picCoverImage
            // 
            this.picCoverImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picCoverImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picCoverImage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picCoverImage.Image = global::小书童.Properties.Resources.FrmDefault_WelcomeForUse;
            this.picCoverImage.Location = new System.Drawing.Point(477, 57);
            this.picCoverImage.Name = "picCoverImage";
            this.picCoverImage.Size = new System.Drawing.Size(170, 216);
            this.picCoverImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picCoverImage.TabIndex = 4;
            this.picCoverImage.TabStop = false;
            this.toolTip1.SetToolTip(this.picCoverImage, "点击更换封面图");
            this.picCoverImage.Click += new System.EventHandler(this.picCoverImage_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(108, 139);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 1;
            this.label6.Text = "制作人：";
            // 
            // txtMaker
            // 
            this.txtMaker.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMaker.Location = new System.Drawing.Point(155, 135);
            this.txtMaker.Name = "txtMaker";
            this.txtMaker.Size = new System.Drawing.Size(296, 21);
            this.txtMaker.TabIndex = 2;
            // 
            // btnSaveBook
            // 
            this.btnSaveBook.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.btnSaveBook.BackColor = System.Drawing.Color.Transparent;
            this.btnSaveBook.ButtonText = "确认";
            this.btnSaveBook.HoverImage = ((System.Drawing.Bitmap)(resources.GetObject("btnSaveBook.HoverImage")));
            this.btnSaveBook.Image = global::小书童.Properties.Resources.ImageButton_Default;
            this.btnSaveBook.Location = new System.Drawing.Point(168, 300);
            this.btnSaveBook.MaximumSize = new System.Drawing.Size(126, 30);
            this.btnSaveBook.MinimumSize = new System.Drawing.Size(126, 30);
            this.btnSaveBook.Name = "btnSaveBook";
            this.btnSaveBook.Size = new System.Drawing.Size(126, 30);
            this.btnSaveBook.TabIndex = 5;
            this.btnSaveBook.TextColor = System.Drawing.Color.White;
            this.btnSaveBook.Click += new System.EventHandler(this.btnSaveBook_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ButtonText = "取消";
            this.btnCancel.HoverImage = ((System.Drawing.Bitmap)(resources.GetObject("btnCancel.HoverImage")));
            this.btnCancel.Image = global::小书童.Properties.Resources.ImageButton_Default;
            this.btnCancel.Location = new System.Drawing.Point(388, 300);
            this.btnCancel.MaximumSize = new System.Drawing.Size(126, 30);
            this.btnCancel.MinimumSize = new System.Drawing.Size(126, 30);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(126, 30);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.TextColor = System.Drawing.Color.White;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // labImageBookDescription
            // 
            this.labImageBookDescription.AutoSize = true;
            this.labImageBookDescription.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.labImageBookDescription.Location = new System.Drawing.Point(259, 195);
            this.labImageBookDescription.Name = "labImageBookDescription";
            this.labImageBookDescription.Size = new System.Drawing.Size(89, 12);
            this.labImageBookDescription.TabIndex = 6;
            this.labImageBookDescription.Text = "漫画电子书描述";
            this.labImageBookDescription.Visible = false;
            // 
            // FrmBookProject
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(683, 355);
            this.Controls.Add(this.labImageBookDescription);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSaveBook);
            this.Controls.Add(this.picCoverImage);
            this.Controls.Add(this.panContentType);
            this.Controls.Add(this.txtBookProjectFilePath);
            this.Controls.Add(this.txtBookFileOutputDir);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtMaker);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtAuthor);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtBookName);
            this.Controls.Add(this.label1);
            this.EnabledCloseButton = true;
            this.Icon = global::小书童.Properties.Resources.FormIcon_ProjectEditor;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FrmBookProject";
            this.Text = "电子书项目";
            this.Shown += new System.EventHandler(this.FrmBookProject_Shown);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.txtBookName, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.txtAuthor, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.txtMaker, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.txtBookFileOutputDir, 0);
            this.Controls.SetChildIndex(this.txtBookProjectFilePath, 0);
            this.Controls.SetChildIndex(this.panContentType, 0);
            this.Controls.SetChildIndex(this.picCoverImage, 0);
            this.Controls.SetChildIndex(this.btnSaveBook, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.labImageBookDescription, 0);
            this.panContentType.ResumeLayout(false);
            this.panContentType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCoverImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtBookName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtAuthor;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtBookFileOutputDir;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panContentType;
        private System.Windows.Forms.RadioButton rbtContentType_Text;
        private System.Windows.Forms.RadioButton rbtContentType_Image;
        private System.Windows.Forms.TextBox txtBookProjectFilePath;
        private System.Windows.Forms.PictureBox picCoverImage;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtMaker;
        private 小书童.UC.UC_ImageButton btnSaveBook;
        private 小书童.UC.UC_ImageButton btnCancel;
        private System.Windows.Forms.ComboBox cbbImageBookType;
        private System.Windows.Forms.Label labImageBookDescription;
    }
}
