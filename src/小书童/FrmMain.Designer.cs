namespace 小书童
{
    partial class FrmMain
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.panTopControls = new System.Windows.Forms.Panel();
            this.panTopControls_MainMenus = new System.Windows.Forms.Panel();
            this.panTopControls_DockLeft = new System.Windows.Forms.Panel();
            this.picLeftLogo = new System.Windows.Forms.PictureBox();
            this.panTopControls_DockTop = new System.Windows.Forms.Panel();
            this.labAppStatus = new System.Windows.Forms.Label();
            this.uC_FormControlButton1 = new 小书童.UC.UC_FormControlButton();
            this.panBottomControl = new System.Windows.Forms.Panel();
            this.panBottomControls_AdsPanel = new System.Windows.Forms.Panel();
            this.webAds = new System.Windows.Forms.WebBrowser();
            this.btnCloseBottomPanel = new System.Windows.Forms.Button();
            this.panBottomControls_StatusBarPanel = new System.Windows.Forms.Panel();
            this.labProcessinfo = new System.Windows.Forms.Label();
            this.labStatusMessage = new System.Windows.Forms.Label();
            this.panMain = new System.Windows.Forms.Panel();
            this.cmsTopButton_Tools = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.章节合并MToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.文本文件分割SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.电子书选项TToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.小书童配置BToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsTopButton_Help = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.版本更新UToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.关于小书童AToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.生成环境检测EToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.panTopControls.SuspendLayout();
            this.panTopControls_DockLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLeftLogo)).BeginInit();
            this.panTopControls_DockTop.SuspendLayout();
            this.panBottomControl.SuspendLayout();
            this.panBottomControls_AdsPanel.SuspendLayout();
            this.panBottomControls_StatusBarPanel.SuspendLayout();
            this.cmsTopButton_Tools.SuspendLayout();
            this.cmsTopButton_Help.SuspendLayout();
            this.SuspendLayout();
            // 
            // panTopControls
            // 
            this.panTopControls.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(143)))), ((int)(((byte)(30)))));
            this.panTopControls.Controls.Add(this.panTopControls_MainMenus);
            this.panTopControls.Controls.Add(this.panTopControls_DockLeft);
            this.panTopControls.Controls.Add(this.panTopControls_DockTop);
            this.panTopControls.Dock = System.Windows.Forms.DockStyle.Top;
            this.panTopControls.Location = new System.Drawing.Point(0, 0);
            this.panTopControls.Name = "panTopControls";
            this.panTopControls.Size = new System.Drawing.Size(839, 90);
            this.panTopControls.TabIndex = 0;
            this.panTopControls.Paint += new System.Windows.Forms.PaintEventHandler(this.panTopControls_Paint);
            // 
            // panTopControls_MainMenus
            // 
            this.panTopControls_MainMenus.BackColor = System.Drawing.Color.Transparent;
            this.panTopControls_MainMenus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panTopControls_MainMenus.Location = new System.Drawing.Point(131, 21);
            this.panTopControls_MainMenus.Name = "panTopControls_MainMenus";
            this.panTopControls_MainMenus.Size = new System.Drawing.Size(708, 69);
            this.panTopControls_MainMenus.TabIndex = 4;
            // 
            // panTopControls_DockLeft
            // 
            this.panTopControls_DockLeft.Controls.Add(this.picLeftLogo);
            this.panTopControls_DockLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panTopControls_DockLeft.Location = new System.Drawing.Point(0, 21);
            this.panTopControls_DockLeft.Name = "panTopControls_DockLeft";
            this.panTopControls_DockLeft.Size = new System.Drawing.Size(131, 69);
            this.panTopControls_DockLeft.TabIndex = 3;
            // 
            // picLeftLogo
            // 
            this.picLeftLogo.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picLeftLogo.Image = global::小书童.Properties.Resources.FrmMain_panTop_LeftLogo;
            this.picLeftLogo.Location = new System.Drawing.Point(7, 0);
            this.picLeftLogo.Name = "picLeftLogo";
            this.picLeftLogo.Size = new System.Drawing.Size(117, 54);
            this.picLeftLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picLeftLogo.TabIndex = 0;
            this.picLeftLogo.TabStop = false;
            // 
            // panTopControls_DockTop
            // 
            this.panTopControls_DockTop.BackColor = System.Drawing.Color.Transparent;
            this.panTopControls_DockTop.Controls.Add(this.labAppStatus);
            this.panTopControls_DockTop.Controls.Add(this.uC_FormControlButton1);
            this.panTopControls_DockTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panTopControls_DockTop.Location = new System.Drawing.Point(0, 0);
            this.panTopControls_DockTop.Name = "panTopControls_DockTop";
            this.panTopControls_DockTop.Size = new System.Drawing.Size(839, 21);
            this.panTopControls_DockTop.TabIndex = 2;
            // 
            // labAppStatus
            // 
            this.labAppStatus.AutoSize = true;
            this.labAppStatus.BackColor = System.Drawing.Color.Transparent;
            this.labAppStatus.Dock = System.Windows.Forms.DockStyle.Right;
            this.labAppStatus.ForeColor = System.Drawing.Color.Maroon;
            this.labAppStatus.Location = new System.Drawing.Point(563, 0);
            this.labAppStatus.Name = "labAppStatus";
            this.labAppStatus.Padding = new System.Windows.Forms.Padding(0, 5, 10, 0);
            this.labAppStatus.Size = new System.Drawing.Size(213, 17);
            this.labAppStatus.TabIndex = 3;
            this.labAppStatus.Text = "……正在加载内存和CPU使用情况……";
            this.labAppStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labAppStatus.Visible = false;
            // 
            // uC_FormControlButton1
            // 
            this.uC_FormControlButton1.BackColor = System.Drawing.Color.Transparent;
            this.uC_FormControlButton1.Dock = System.Windows.Forms.DockStyle.Right;
            this.uC_FormControlButton1.EnabledCloseButton = true;
            this.uC_FormControlButton1.EnabledMaxButton = true;
            this.uC_FormControlButton1.EnabledMinButton = true;
            this.uC_FormControlButton1.Location = new System.Drawing.Point(776, 0);
            this.uC_FormControlButton1.Margin = new System.Windows.Forms.Padding(0);
            this.uC_FormControlButton1.MaximumSize = new System.Drawing.Size(63, 21);
            this.uC_FormControlButton1.MinimumSize = new System.Drawing.Size(63, 21);
            this.uC_FormControlButton1.Name = "uC_FormControlButton1";
            this.uC_FormControlButton1.Size = new System.Drawing.Size(63, 21);
            this.uC_FormControlButton1.TabIndex = 0;
            // 
            // panBottomControl
            // 
            this.panBottomControl.Controls.Add(this.panBottomControls_AdsPanel);
            this.panBottomControl.Controls.Add(this.panBottomControls_StatusBarPanel);
            this.panBottomControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panBottomControl.Location = new System.Drawing.Point(0, 475);
            this.panBottomControl.Name = "panBottomControl";
            this.panBottomControl.Size = new System.Drawing.Size(839, 47);
            this.panBottomControl.TabIndex = 2;
            // 
            // panBottomControls_AdsPanel
            // 
            this.panBottomControls_AdsPanel.Controls.Add(this.webAds);
            this.panBottomControls_AdsPanel.Controls.Add(this.btnCloseBottomPanel);
            this.panBottomControls_AdsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panBottomControls_AdsPanel.Location = new System.Drawing.Point(0, 20);
            this.panBottomControls_AdsPanel.Name = "panBottomControls_AdsPanel";
            this.panBottomControls_AdsPanel.Size = new System.Drawing.Size(839, 27);
            this.panBottomControls_AdsPanel.TabIndex = 2;
            this.panBottomControls_AdsPanel.Visible = false;
            // 
            // webAds
            // 
            this.webAds.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webAds.Location = new System.Drawing.Point(0, 0);
            this.webAds.MinimumSize = new System.Drawing.Size(20, 20);
            this.webAds.Name = "webAds";
            this.webAds.Size = new System.Drawing.Size(801, 27);
            this.webAds.TabIndex = 7;
            // 
            // btnCloseBottomPanel
            // 
            this.btnCloseBottomPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnCloseBottomPanel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCloseBottomPanel.Location = new System.Drawing.Point(801, 0);
            this.btnCloseBottomPanel.Name = "btnCloseBottomPanel";
            this.btnCloseBottomPanel.Size = new System.Drawing.Size(38, 27);
            this.btnCloseBottomPanel.TabIndex = 6;
            this.btnCloseBottomPanel.Text = "关闭";
            this.btnCloseBottomPanel.UseVisualStyleBackColor = true;
            // 
            // panBottomControls_StatusBarPanel
            // 
            this.panBottomControls_StatusBarPanel.BackgroundImage = global::小书童.Properties.Resources.FrmMain_panBottom_StatusBarBack;
            this.panBottomControls_StatusBarPanel.Controls.Add(this.labProcessinfo);
            this.panBottomControls_StatusBarPanel.Controls.Add(this.labStatusMessage);
            this.panBottomControls_StatusBarPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.panBottomControls_StatusBarPanel.Location = new System.Drawing.Point(0, 0);
            this.panBottomControls_StatusBarPanel.Name = "panBottomControls_StatusBarPanel";
            this.panBottomControls_StatusBarPanel.Size = new System.Drawing.Size(839, 20);
            this.panBottomControls_StatusBarPanel.TabIndex = 1;
            // 
            // labProcessinfo
            // 
            this.labProcessinfo.AutoSize = true;
            this.labProcessinfo.BackColor = System.Drawing.Color.Transparent;
            this.labProcessinfo.Dock = System.Windows.Forms.DockStyle.Right;
            this.labProcessinfo.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labProcessinfo.Location = new System.Drawing.Point(839, 0);
            this.labProcessinfo.Name = "labProcessinfo";
            this.labProcessinfo.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.labProcessinfo.Size = new System.Drawing.Size(0, 18);
            this.labProcessinfo.TabIndex = 1;
            this.labProcessinfo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labStatusMessage
            // 
            this.labStatusMessage.AutoSize = true;
            this.labStatusMessage.BackColor = System.Drawing.Color.Transparent;
            this.labStatusMessage.Location = new System.Drawing.Point(5, 5);
            this.labStatusMessage.Name = "labStatusMessage";
            this.labStatusMessage.Size = new System.Drawing.Size(101, 12);
            this.labStatusMessage.TabIndex = 0;
            this.labStatusMessage.Text = "欢迎使用小书童！";
            // 
            // panMain
            // 
            this.panMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panMain.Location = new System.Drawing.Point(0, 90);
            this.panMain.Name = "panMain";
            this.panMain.Size = new System.Drawing.Size(839, 385);
            this.panMain.TabIndex = 3;
            // 
            // cmsTopButton_Tools
            // 
            this.cmsTopButton_Tools.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.章节合并MToolStripMenuItem,
            this.文本文件分割SToolStripMenuItem,
            this.toolStripSeparator1,
            this.生成环境检测EToolStripMenuItem,
            this.toolStripSeparator2,
            this.电子书选项TToolStripMenuItem,
            this.小书童配置BToolStripMenuItem});
            this.cmsTopButton_Tools.Name = "cmsTopButton_Tools";
            this.cmsTopButton_Tools.Size = new System.Drawing.Size(164, 148);
            this.cmsTopButton_Tools.Opening += new System.ComponentModel.CancelEventHandler(this.cmsTopButton_Tools_Opening);
            // 
            // 章节合并MToolStripMenuItem
            // 
            this.章节合并MToolStripMenuItem.Image = global::小书童.Properties.Resources.CMS_TopButton_ChapterMerger;
            this.章节合并MToolStripMenuItem.Name = "章节合并MToolStripMenuItem";
            this.章节合并MToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.章节合并MToolStripMenuItem.Text = "章节合并(&M)";
            this.章节合并MToolStripMenuItem.Click += new System.EventHandler(this.章节合并MToolStripMenuItem_Click);
            // 
            // 文本文件分割SToolStripMenuItem
            // 
            this.文本文件分割SToolStripMenuItem.Image = global::小书童.Properties.Resources.CMS_TopButton_FileSpliter;
            this.文本文件分割SToolStripMenuItem.Name = "文本文件分割SToolStripMenuItem";
            this.文本文件分割SToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.文本文件分割SToolStripMenuItem.Text = "文本文件分割(&S)";
            this.文本文件分割SToolStripMenuItem.Click += new System.EventHandler(this.文本文件分割SToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(160, 6);
            // 
            // 电子书选项TToolStripMenuItem
            // 
            this.电子书选项TToolStripMenuItem.Image = global::小书童.Properties.Resources.CMS_TopButton_BookSetting;
            this.电子书选项TToolStripMenuItem.Name = "电子书选项TToolStripMenuItem";
            this.电子书选项TToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.电子书选项TToolStripMenuItem.Text = "电子书选项(&T)";
            this.电子书选项TToolStripMenuItem.Click += new System.EventHandler(this.电子书选项TToolStripMenuItem_Click);
            // 
            // 小书童配置BToolStripMenuItem
            // 
            this.小书童配置BToolStripMenuItem.Name = "小书童配置BToolStripMenuItem";
            this.小书童配置BToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.小书童配置BToolStripMenuItem.Text = "小书童配置(&B)";
            this.小书童配置BToolStripMenuItem.Visible = false;
            this.小书童配置BToolStripMenuItem.Click += new System.EventHandler(this.小书童配置BToolStripMenuItem_Click);
            // 
            // cmsTopButton_Help
            // 
            this.cmsTopButton_Help.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.版本更新UToolStripMenuItem,
            this.关于小书童AToolStripMenuItem});
            this.cmsTopButton_Help.Name = "cmsTopButton_Help";
            this.cmsTopButton_Help.Size = new System.Drawing.Size(153, 48);
            // 
            // 版本更新UToolStripMenuItem
            // 
            this.版本更新UToolStripMenuItem.Image = global::小书童.Properties.Resources.CMS_TopButton_CheckUpdate;
            this.版本更新UToolStripMenuItem.Name = "版本更新UToolStripMenuItem";
            this.版本更新UToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.版本更新UToolStripMenuItem.Text = "版本更新(&U)";
            this.版本更新UToolStripMenuItem.Click += new System.EventHandler(this.版本更新UToolStripMenuItem_Click);
            // 
            // 关于小书童AToolStripMenuItem
            // 
            this.关于小书童AToolStripMenuItem.Image = global::小书童.Properties.Resources.CMS_TopButton_AboutThis;
            this.关于小书童AToolStripMenuItem.Name = "关于小书童AToolStripMenuItem";
            this.关于小书童AToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.关于小书童AToolStripMenuItem.Text = "关于小书童(&A)";
            this.关于小书童AToolStripMenuItem.Click += new System.EventHandler(this.关于小书童AToolStripMenuItem_Click);
            // 
            // 生成环境检测EToolStripMenuItem
            // 
            this.生成环境检测EToolStripMenuItem.Name = "生成环境检测EToolStripMenuItem";
            this.生成环境检测EToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.生成环境检测EToolStripMenuItem.Text = "生成环境检测(&E)";
            this.生成环境检测EToolStripMenuItem.Click += new System.EventHandler(this.生成环境检测EToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(160, 6);
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(242)))), ((int)(((byte)(222)))));
            this.ClientSize = new System.Drawing.Size(839, 522);
            this.Controls.Add(this.panMain);
            this.Controls.Add(this.panBottomControl);
            this.Controls.Add(this.panTopControls);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FrmMain";
            this.Text = "小书童";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.Shown += new System.EventHandler(this.FrmMain_Shown);
            this.panTopControls.ResumeLayout(false);
            this.panTopControls_DockLeft.ResumeLayout(false);
            this.panTopControls_DockLeft.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLeftLogo)).EndInit();
            this.panTopControls_DockTop.ResumeLayout(false);
            this.panTopControls_DockTop.PerformLayout();
            this.panBottomControl.ResumeLayout(false);
            this.panBottomControls_AdsPanel.ResumeLayout(false);
            this.panBottomControls_StatusBarPanel.ResumeLayout(false);
            this.panBottomControls_StatusBarPanel.PerformLayout();
            this.cmsTopButton_Tools.ResumeLayout(false);
            this.cmsTopButton_Help.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panTopControls;
        private System.Windows.Forms.Panel panTopControls_DockLeft;
        private System.Windows.Forms.PictureBox picLeftLogo;
        private System.Windows.Forms.Panel panTopControls_DockTop;
        private System.Windows.Forms.Panel panTopControls_MainMenus;
        private System.Windows.Forms.Panel panBottomControl;
        private System.Windows.Forms.Panel panMain;
        private 小书童.UC.UC_FormControlButton uC_FormControlButton1;
        private System.Windows.Forms.Panel panBottomControls_StatusBarPanel;
        private System.Windows.Forms.Panel panBottomControls_AdsPanel;
        private System.Windows.Forms.WebBrowser webAds;
        private System.Windows.Forms.Button btnCloseBottomPanel;
        private System.Windows.Forms.Label labProcessinfo;
        private System.Windows.Forms.Label labStatusMessage;
        private System.Windows.Forms.ContextMenuStrip cmsTopButton_Tools;
        private System.Windows.Forms.ToolStripMenuItem 电子书选项TToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 章节合并MToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 文本文件分割SToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip cmsTopButton_Help;
        private System.Windows.Forms.ToolStripMenuItem 版本更新UToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 关于小书童AToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem 小书童配置BToolStripMenuItem;
        private System.Windows.Forms.Label labAppStatus;
        private System.Windows.Forms.ToolStripMenuItem 生成环境检测EToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    }
}
