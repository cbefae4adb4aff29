namespace 小书童.ModelForms
{
    partial class FrmResizeImage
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmResizeImage));
            this.label1 = new System.Windows.Forms.Label();
            this.rbtResizeType_Width = new System.Windows.Forms.RadioButton();
            this.rbtResizeType_Height = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.ckbKeepScale = new System.Windows.Forms.CheckBox();
            this.txtWidth = new System.Windows.Forms.NumericUpDown();
            this.txtHeight = new System.Windows.Forms.NumericUpDown();
            this.btnResizeImage = new UC.UC_ImageButton();
            this.pgbResizeProgress = new System.Windows.Forms.ProgressBar();
            this.panConfig = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.txtWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeight)).BeginInit();
            this.panConfig.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(28, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "调整方式：";
            // 
            // rbtResizeType_Width
            // 
            this.rbtResizeType_Width.AutoSize = true;
            this.rbtResizeType_Width.Location = new System.Drawing.Point(110, 20);
            this.rbtResizeType_Width.Name = "rbtResizeType_Width";
            this.rbtResizeType_Width.Size = new System.Drawing.Size(173, 16);
            this.rbtResizeType_Width.TabIndex = 2;
            this.rbtResizeType_Width.TabStop = true;
            this.rbtResizeType_Width.Text = "调整宽度为：         像素";
            this.rbtResizeType_Width.UseVisualStyleBackColor = true;
            this.rbtResizeType_Width.CheckedChanged += new System.EventHandler(this.rbtResizeType_CheckedChanged);
            // 
            // rbtResizeType_Height
            // 
            this.rbtResizeType_Height.AutoSize = true;
            this.rbtResizeType_Height.Location = new System.Drawing.Point(309, 18);
            this.rbtResizeType_Height.Name = "rbtResizeType_Height";
            this.rbtResizeType_Height.Size = new System.Drawing.Size(173, 16);
            this.rbtResizeType_Height.TabIndex = 2;
            this.rbtResizeType_Height.TabStop = true;
            this.rbtResizeType_Height.Text = "调整高度为：         像素";
            this.rbtResizeType_Height.UseVisualStyleBackColor = true;
            this.rbtResizeType_Height.CheckedChanged += new System.EventHandler(this.rbtResizeType_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(28, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "长宽比例：";
            // 
            // ckbKeepScale
            // 
            this.ckbKeepScale.AutoSize = true;
            this.ckbKeepScale.Checked = true;
            this.ckbKeepScale.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbKeepScale.Location = new System.Drawing.Point(110, 52);
            this.ckbKeepScale.Name = "ckbKeepScale";
            this.ckbKeepScale.Size = new System.Drawing.Size(144, 16);
            this.ckbKeepScale.TabIndex = 4;
            this.ckbKeepScale.Text = "保持图片长宽比例不变";
            this.ckbKeepScale.UseVisualStyleBackColor = true;
            // 
            // txtWidth
            // 
            this.txtWidth.Location = new System.Drawing.Point(197, 17);
            this.txtWidth.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.txtWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtWidth.Name = "txtWidth";
            this.txtWidth.Size = new System.Drawing.Size(54, 21);
            this.txtWidth.TabIndex = 5;
            this.txtWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtWidth.Value = new decimal(new int[] {
            490,
            0,
            0,
            0});
            // 
            // txtHeight
            // 
            this.txtHeight.Location = new System.Drawing.Point(394, 17);
            this.txtHeight.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.txtHeight.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtHeight.Name = "txtHeight";
            this.txtHeight.Size = new System.Drawing.Size(54, 21);
            this.txtHeight.TabIndex = 5;
            this.txtHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtHeight.Value = new decimal(new int[] {
            768,
            0,
            0,
            0});
            // 
            // btnResizeImage
            // 
            this.btnResizeImage.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnResizeImage.BackColor = System.Drawing.Color.Transparent;
            this.btnResizeImage.ButtonText = "开始调整尺寸(&R)";
            this.btnResizeImage.HoverImage = ((System.Drawing.Bitmap)(resources.GetObject("btnResizeImage.HoverImage")));
            this.btnResizeImage.Image = ((System.Drawing.Image)(resources.GetObject("btnResizeImage.Image")));
            this.btnResizeImage.Location = new System.Drawing.Point(192, 143);
            this.btnResizeImage.Name = "btnResizeImage";
            this.btnResizeImage.Size = new System.Drawing.Size(126, 30);
            this.btnResizeImage.TabIndex = 6;
            this.btnResizeImage.TextColor = System.Drawing.Color.White;
            this.btnResizeImage.Click += new System.EventHandler(this.btnResizeImage_Click);
            // 
            // pgbResizeProgress
            // 
            this.pgbResizeProgress.Location = new System.Drawing.Point(30, 114);
            this.pgbResizeProgress.Name = "pgbResizeProgress";
            this.pgbResizeProgress.Size = new System.Drawing.Size(452, 18);
            this.pgbResizeProgress.TabIndex = 7;
            this.pgbResizeProgress.Visible = false;
            // 
            // panConfig
            // 
            this.panConfig.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panConfig.Controls.Add(this.txtHeight);
            this.panConfig.Controls.Add(this.txtWidth);
            this.panConfig.Controls.Add(this.label1);
            this.panConfig.Controls.Add(this.rbtResizeType_Width);
            this.panConfig.Controls.Add(this.rbtResizeType_Height);
            this.panConfig.Controls.Add(this.label2);
            this.panConfig.Controls.Add(this.ckbKeepScale);
            this.panConfig.Location = new System.Drawing.Point(0, 24);
            this.panConfig.Name = "panConfig";
            this.panConfig.Size = new System.Drawing.Size(510, 84);
            this.panConfig.TabIndex = 8;
            // 
            // FrmResizeImage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(510, 186);
            this.Controls.Add(this.panConfig);
            this.Controls.Add(this.pgbResizeProgress);
            this.Controls.Add(this.btnResizeImage);
            this.EnabledCloseButton = true;
            this.Icon = global::小书童.Properties.Resources.Logo_16x16;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FrmResizeImage";
            this.Text = "调整图片尺寸";
            this.Load += new System.EventHandler(this.FrmResizeImage_Load);
            this.Controls.SetChildIndex(this.btnResizeImage, 0);
            this.Controls.SetChildIndex(this.pgbResizeProgress, 0);
            this.Controls.SetChildIndex(this.panConfig, 0);
            ((System.ComponentModel.ISupportInitialize)(this.txtWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeight)).EndInit();
            this.panConfig.ResumeLayout(false);
            this.panConfig.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton rbtResizeType_Width;
        private System.Windows.Forms.RadioButton rbtResizeType_Height;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox ckbKeepScale;
        private System.Windows.Forms.NumericUpDown txtWidth;
        private System.Windows.Forms.NumericUpDown txtHeight;
        private UC.UC_ImageButton btnResizeImage;
        private System.Windows.Forms.ProgressBar pgbResizeProgress;
        private System.Windows.Forms.Panel panConfig;
    }
}
