namespace 小书童.ContentForms {
    partial class FrmSmartMakeBook {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSmartMakeBook));
            this.panTop = new System.Windows.Forms.Panel();
            this.btnSearch = new 小书童.UC.UC_ImageButton();
            this.txtKeyword = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panMain = new System.Windows.Forms.Panel();
            this.panMain_Results = new System.Windows.Forms.Panel();
            this.lvBooks = new System.Windows.Forms.ListView();
            this.panMain_RightControls = new System.Windows.Forms.Panel();
            this.btnMakeBook = new 小书童.UC.UC_ImageButton();
            this.panTop.SuspendLayout();
            this.panMain.SuspendLayout();
            this.panMain_Results.SuspendLayout();
            this.panMain_RightControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panTop
            // 
            this.panTop.Controls.Add(this.btnSearch);
            this.panTop.Controls.Add(this.txtKeyword);
            this.panTop.Controls.Add(this.label1);
            this.panTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panTop.Location = new System.Drawing.Point(0, 0);
            this.panTop.Name = "panTop";
            this.panTop.Size = new System.Drawing.Size(712, 47);
            this.panTop.TabIndex = 0;
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearch.BackColor = System.Drawing.Color.Transparent;
            this.btnSearch.ButtonText = "搜索(&S)";
            this.btnSearch.HoverImage = global::小书童.Properties.Resources.ImageButton_SmallBlue_Hover_60x19;
            this.btnSearch.Image = global::小书童.Properties.Resources.ImageButton_SmallBlue_60x19;
            this.btnSearch.Location = new System.Drawing.Point(616, 13);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(60, 19);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.TextColor = System.Drawing.Color.White;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtKeyword
            // 
            this.txtKeyword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtKeyword.Location = new System.Drawing.Point(99, 13);
            this.txtKeyword.Name = "txtKeyword";
            this.txtKeyword.Size = new System.Drawing.Size(514, 21);
            this.txtKeyword.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "请输入关键字：";
            // 
            // panMain
            // 
            this.panMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.panMain.Controls.Add(this.panMain_Results);
            this.panMain.Controls.Add(this.panMain_RightControls);
            this.panMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panMain.Location = new System.Drawing.Point(0, 47);
            this.panMain.Name = "panMain";
            this.panMain.Size = new System.Drawing.Size(712, 359);
            this.panMain.TabIndex = 1;
            // 
            // panMain_Results
            // 
            this.panMain_Results.Controls.Add(this.lvBooks);
            this.panMain_Results.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panMain_Results.Location = new System.Drawing.Point(0, 0);
            this.panMain_Results.Name = "panMain_Results";
            this.panMain_Results.Size = new System.Drawing.Size(565, 359);
            this.panMain_Results.TabIndex = 2;
            // 
            // lvBooks
            // 
            this.lvBooks.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.lvBooks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvBooks.FullRowSelect = true;
            this.lvBooks.HideSelection = false;
            this.lvBooks.Location = new System.Drawing.Point(0, 0);
            this.lvBooks.Name = "lvBooks";
            this.lvBooks.Size = new System.Drawing.Size(565, 359);
            this.lvBooks.TabIndex = 0;
            this.lvBooks.UseCompatibleStateImageBehavior = false;
            this.lvBooks.SelectedIndexChanged += new System.EventHandler(this.lvBooks_SelectedIndexChanged);
            this.lvBooks.DoubleClick += new System.EventHandler(this.lvBooks_DoubleClick);
            // 
            // panMain_RightControls
            // 
            this.panMain_RightControls.Controls.Add(this.btnMakeBook);
            this.panMain_RightControls.Dock = System.Windows.Forms.DockStyle.Right;
            this.panMain_RightControls.Location = new System.Drawing.Point(565, 0);
            this.panMain_RightControls.Name = "panMain_RightControls";
            this.panMain_RightControls.Size = new System.Drawing.Size(147, 359);
            this.panMain_RightControls.TabIndex = 1;
            // 
            // btnMakeBook
            // 
            this.btnMakeBook.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnMakeBook.BackColor = System.Drawing.Color.Transparent;
            this.btnMakeBook.ButtonText = "开始制作电子书(&E)";
            this.btnMakeBook.Enabled = false;
            this.btnMakeBook.HoverImage = ((System.Drawing.Bitmap)(resources.GetObject("btnMakeBook.HoverImage")));
            this.btnMakeBook.Image = ((System.Drawing.Image)(resources.GetObject("btnMakeBook.Image")));
            this.btnMakeBook.Location = new System.Drawing.Point(9, 0);
            this.btnMakeBook.Name = "btnMakeBook";
            this.btnMakeBook.Size = new System.Drawing.Size(126, 30);
            this.btnMakeBook.TabIndex = 0;
            this.btnMakeBook.TextColor = System.Drawing.Color.White;
            this.btnMakeBook.Click += new System.EventHandler(this.btnMakeBook_Click);
            // 
            // FrmSmartMakeBook
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(712, 406);
            this.Controls.Add(this.panMain);
            this.Controls.Add(this.panTop);
            this.Name = "FrmSmartMakeBook";
            this.Text = "FrmSmartMakeBook";
            this.panTop.ResumeLayout(false);
            this.panTop.PerformLayout();
            this.panMain.ResumeLayout(false);
            this.panMain_Results.ResumeLayout(false);
            this.panMain_RightControls.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panTop;
        private 小书童.UC.UC_ImageButton btnSearch;
        private System.Windows.Forms.TextBox txtKeyword;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panMain;
        private System.Windows.Forms.Panel panMain_Results;
        private System.Windows.Forms.Panel panMain_RightControls;
        private 小书童.UC.UC_ImageButton btnMakeBook;
        private System.Windows.Forms.ListView lvBooks;
    }
}
