namespace 小书童.UC
{
    partial class UC_FormControlButton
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnMaxForm = new System.Windows.Forms.PictureBox();
            this.btnCloseForm = new System.Windows.Forms.PictureBox();
            this.btnMinForm = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.btnMaxForm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCloseForm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMinForm)).BeginInit();
            this.SuspendLayout();
            // 
            // btnMaxForm
            // 
            this.btnMaxForm.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnMaxForm.Image = global::小书童.Properties.Resources.FrmMain_FormControl_Max;
            this.btnMaxForm.Location = new System.Drawing.Point(21, 0);
            this.btnMaxForm.Margin = new System.Windows.Forms.Padding(0);
            this.btnMaxForm.Name = "btnMaxForm";
            this.btnMaxForm.Size = new System.Drawing.Size(21, 21);
            this.btnMaxForm.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnMaxForm.TabIndex = 2;
            this.btnMaxForm.TabStop = false;
            this.btnMaxForm.Click += new System.EventHandler(this.ControlButton_Click);
            // 
            // btnCloseForm
            // 
            this.btnCloseForm.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnCloseForm.Image = global::小书童.Properties.Resources.FrmMain_FormControl_Close;
            this.btnCloseForm.Location = new System.Drawing.Point(42, 0);
            this.btnCloseForm.Margin = new System.Windows.Forms.Padding(0);
            this.btnCloseForm.Name = "btnCloseForm";
            this.btnCloseForm.Size = new System.Drawing.Size(21, 21);
            this.btnCloseForm.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnCloseForm.TabIndex = 1;
            this.btnCloseForm.TabStop = false;
            this.btnCloseForm.Click += new System.EventHandler(this.ControlButton_Click);
            // 
            // btnMinForm
            // 
            this.btnMinForm.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnMinForm.Image = global::小书童.Properties.Resources.FrmMain_FormControl_Min;
            this.btnMinForm.Location = new System.Drawing.Point(0, 0);
            this.btnMinForm.Margin = new System.Windows.Forms.Padding(0);
            this.btnMinForm.Name = "btnMinForm";
            this.btnMinForm.Size = new System.Drawing.Size(21, 21);
            this.btnMinForm.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnMinForm.TabIndex = 3;
            this.btnMinForm.TabStop = false;
            this.btnMinForm.Click += new System.EventHandler(this.ControlButton_Click);
            // 
            // UC_FormControlButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.btnMinForm);
            this.Controls.Add(this.btnMaxForm);
            this.Controls.Add(this.btnCloseForm);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MaximumSize = new System.Drawing.Size(63, 21);
            this.MinimumSize = new System.Drawing.Size(63, 21);
            this.Name = "UC_FormControlButton";
            this.Size = new System.Drawing.Size(63, 21);
            ((System.ComponentModel.ISupportInitialize)(this.btnMaxForm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCloseForm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMinForm)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox btnCloseForm;
        private System.Windows.Forms.PictureBox btnMaxForm;
        private System.Windows.Forms.PictureBox btnMinForm;
    }
}
