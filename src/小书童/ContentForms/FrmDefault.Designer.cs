namespace 小书童.ContentForms
{
    using 小书童.Common;
    using Properties;

    partial class FrmDefault
    {
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码

		/// <summary>
		/// 设计器支持所需的方法 - 不要
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.btnMakeSingle = new 小书童.Common.MouseHoverImageButton();
            this.mouseHoverImageButton1 = new 小书童.Common.MouseHoverImageButton();
            this.btnMultiMake = new 小书童.Common.MouseHoverImageButton();
            this.btnMakePicBook = new 小书童.Common.MouseHoverImageButton();
            this.btnAutoMakeBook = new 小书童.Common.MouseHoverImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.btnMakeSingle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mouseHoverImageButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMultiMake)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMakePicBook)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAutoMakeBook)).BeginInit();
            this.SuspendLayout();
            // 
            // btnMakeSingle
            // 
            this.btnMakeSingle.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnMakeSingle.HoverImage = global::小书童.Properties.Resources.FrmDefault_Buttons_SingleMake_Hover;
            this.btnMakeSingle.Image = global::小书童.Properties.Resources.FrmDefault_Buttons_SingleMake;
            this.btnMakeSingle.Location = new System.Drawing.Point(224, 32);
            this.btnMakeSingle.Name = "btnMakeSingle";
            this.btnMakeSingle.Size = new System.Drawing.Size(240, 156);
            this.btnMakeSingle.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnMakeSingle.TabIndex = 1;
            this.btnMakeSingle.TabStop = false;
            this.btnMakeSingle.Tag = "1";
            this.btnMakeSingle.Click += new System.EventHandler(this.PictureButton_Click);
            // 
            // mouseHoverImageButton1
            // 
            this.mouseHoverImageButton1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.mouseHoverImageButton1.HoverImage = null;
            this.mouseHoverImageButton1.Image = global::小书童.Properties.Resources.FrmDefault_WelcomeForUse;
            this.mouseHoverImageButton1.Location = new System.Drawing.Point(33, 32);
            this.mouseHoverImageButton1.Name = "mouseHoverImageButton1";
            this.mouseHoverImageButton1.Size = new System.Drawing.Size(185, 321);
            this.mouseHoverImageButton1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.mouseHoverImageButton1.TabIndex = 2;
            this.mouseHoverImageButton1.TabStop = false;
            this.mouseHoverImageButton1.Tag = "0";
            this.mouseHoverImageButton1.Click += new System.EventHandler(this.PictureButton_Click);
            // 
            // btnMultiMake
            // 
            this.btnMultiMake.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnMultiMake.HoverImage = global::小书童.Properties.Resources.FrmDefault_Buttons_MultiBoolMake_Hover;
            this.btnMultiMake.Image = global::小书童.Properties.Resources.FrmDefault_Buttons_MultiBoolMake;
            this.btnMultiMake.Location = new System.Drawing.Point(470, 32);
            this.btnMultiMake.Name = "btnMultiMake";
            this.btnMultiMake.Size = new System.Drawing.Size(240, 156);
            this.btnMultiMake.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnMultiMake.TabIndex = 3;
            this.btnMultiMake.TabStop = false;
            this.btnMultiMake.Tag = "3";
            this.btnMultiMake.Click += new System.EventHandler(this.PictureButton_Click);
            // 
            // btnMakePicBook
            // 
            this.btnMakePicBook.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnMakePicBook.HoverImage = global::小书童.Properties.Resources.FrmDefault_Buttons_MakePicBook_Hover;
            this.btnMakePicBook.Image = global::小书童.Properties.Resources.FrmDefault_Buttons_MakePicBook;
            this.btnMakePicBook.Location = new System.Drawing.Point(224, 197);
            this.btnMakePicBook.Name = "btnMakePicBook";
            this.btnMakePicBook.Size = new System.Drawing.Size(240, 156);
            this.btnMakePicBook.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnMakePicBook.TabIndex = 3;
            this.btnMakePicBook.TabStop = false;
            this.btnMakePicBook.Tag = "2";
            this.btnMakePicBook.Click += new System.EventHandler(this.PictureButton_Click);
            // 
            // btnAutoMakeBook
            // 
            this.btnAutoMakeBook.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnAutoMakeBook.HoverImage = global::小书童.Properties.Resources.FrmDefault_Buttons_AutoMakeBook_Hover;
            this.btnAutoMakeBook.Image = global::小书童.Properties.Resources.FrmDefault_Buttons_AutoMakeBook;
            this.btnAutoMakeBook.Location = new System.Drawing.Point(470, 197);
            this.btnAutoMakeBook.Name = "btnAutoMakeBook";
            this.btnAutoMakeBook.Size = new System.Drawing.Size(240, 156);
            this.btnAutoMakeBook.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnAutoMakeBook.TabIndex = 3;
            this.btnAutoMakeBook.TabStop = false;
            this.btnAutoMakeBook.Tag = "4";
            this.btnAutoMakeBook.Click += new System.EventHandler(this.PictureButton_Click);
            // 
            // FrmDefault
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(743, 384);
            this.Controls.Add(this.btnAutoMakeBook);
            this.Controls.Add(this.btnMakePicBook);
            this.Controls.Add(this.btnMultiMake);
            this.Controls.Add(this.mouseHoverImageButton1);
            this.Controls.Add(this.btnMakeSingle);
            this.Name = "FrmDefault";
            this.Text = "FrmDefault";
            this.Load += new System.EventHandler(this.FrmDefault_Load);
            ((System.ComponentModel.ISupportInitialize)(this.btnMakeSingle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mouseHoverImageButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMultiMake)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMakePicBook)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAutoMakeBook)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

        private MouseHoverImageButton btnMakeSingle;
        private MouseHoverImageButton mouseHoverImageButton1;
        private MouseHoverImageButton btnMultiMake;
        private MouseHoverImageButton btnMakePicBook;
        private MouseHoverImageButton btnAutoMakeBook;
	}
}
