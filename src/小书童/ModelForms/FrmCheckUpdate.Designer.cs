namespace 小书童.ModelForms {
    partial class FrmCheckUpdate {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCheckUpdate));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labInfo = new System.Windows.Forms.Label();
            this.btnCheckUpdate = new 小书童.UC.UC_ImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox1.Image = 小书童.Properties.Resources.FrmAbout_Banner;
            this.pictureBox1.Location = new System.Drawing.Point(0, 21);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(600, 90);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // labInfo
            // 
            this.labInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labInfo.Font = new System.Drawing.Font("微软雅黑", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.labInfo.Location = new System.Drawing.Point(0, 114);
            this.labInfo.Name = "labInfo";
            this.labInfo.Size = new System.Drawing.Size(600, 136);
            this.labInfo.TabIndex = 3;
            this.labInfo.Text = "正在检查更新";
            this.labInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnCheckUpdate
            // 
            this.btnCheckUpdate.BackColor = System.Drawing.Color.Transparent;
            this.btnCheckUpdate.ButtonText = "检查更新(&U)";
            this.btnCheckUpdate.HoverImage = ((System.Drawing.Bitmap)(resources.GetObject("btnCheckUpdate.HoverImage")));
            this.btnCheckUpdate.Image = ((System.Drawing.Image)(resources.GetObject("btnCheckUpdate.Image")));
            this.btnCheckUpdate.Location = new System.Drawing.Point(236, 253);
            this.btnCheckUpdate.Name = "btnCheckUpdate";
            this.btnCheckUpdate.Size = new System.Drawing.Size(126, 30);
            this.btnCheckUpdate.TabIndex = 4;
            this.btnCheckUpdate.TextColor = System.Drawing.Color.White;
            this.btnCheckUpdate.Click += new System.EventHandler(this.btnCheckUpdate_Click);
            // 
            // FrmCheckUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 300);
            this.Controls.Add(this.btnCheckUpdate);
            this.Controls.Add(this.labInfo);
            this.Controls.Add(this.pictureBox1);
            this.EnabledCloseButton = true;
            this.Icon = 小书童.Properties.Resources.FormIcon_ProjectEditor;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FrmCheckUpdate";
            this.Text = "版本更新";
            this.Load += new System.EventHandler(this.FrmCheckUpdate_Load);
            this.Shown += new System.EventHandler(this.FrmCheckUpdate_Shown);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            this.Controls.SetChildIndex(this.labInfo, 0);
            this.Controls.SetChildIndex(this.btnCheckUpdate, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label labInfo;
        private 小书童.UC.UC_ImageButton btnCheckUpdate;
    }
}
