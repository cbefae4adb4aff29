namespace 小书童.ContentForms
{
    partial class FrmBatchMakeBook
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panTop = new System.Windows.Forms.Panel();
            this.grpSetting = new System.Windows.Forms.GroupBox();
            this.cbbBookNameStyle = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtMaxThreadCount = new System.Windows.Forms.NumericUpDown();
            this.txtBookFileDir = new System.Windows.Forms.TextBox();
            this.btnSelectTempDir = new 小书童.UC.UC_ImageButton();
            this.btnSelectOutDir = new 小书童.UC.UC_ImageButton();
            this.txtBookOutDir = new System.Windows.Forms.TextBox();
            this.btnClearTemp = new 小书童.UC.UC_ImageButton();
            this.btnOpenDir = new 小书童.UC.UC_ImageButton();
            this.btnLoadBooks = new 小书童.UC.UC_ImageButton();
            this.txtTempDir = new System.Windows.Forms.TextBox();
            this.btnSelectDir = new 小书童.UC.UC_ImageButton();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panBottom = new System.Windows.Forms.Panel();
            this.txtMessage = new System.Windows.Forms.TextBox();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panMain = new System.Windows.Forms.Panel();
            this.panMain_BookList = new System.Windows.Forms.Panel();
            this.lvBooks = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.cmsBookList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.编辑电子书EToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.过滤器FToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.选择未生成过的NToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.全选AToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.取消全选NToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.反向选择RToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.删除电子书DToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.刷新列表RToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panMain_BookList_BottomProgress = new 小书童.Common.ProgressPanel();
            this.panMain_RightControls = new System.Windows.Forms.Panel();
            this.panMain_RightControls_MakeConfig = new System.Windows.Forms.Panel();
            this.ckbMakeAPK = new System.Windows.Forms.CheckBox();
            this.ckbOutputCoverPreview = new System.Windows.Forms.CheckBox();
            this.btnBatchMakeBook = new 小书童.UC.UC_ImageButton();
            this.ckbMakeEPUB = new System.Windows.Forms.CheckBox();
            this.ckbOutputCover = new System.Windows.Forms.CheckBox();
            this.ckbShowSettingPanel = new System.Windows.Forms.CheckBox();
            this.ckbShowMessagePanel = new System.Windows.Forms.CheckBox();
            this.panTop.SuspendLayout();
            this.grpSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaxThreadCount)).BeginInit();
            this.panBottom.SuspendLayout();
            this.panMain.SuspendLayout();
            this.panMain_BookList.SuspendLayout();
            this.cmsBookList.SuspendLayout();
            this.panMain_RightControls.SuspendLayout();
            this.panMain_RightControls_MakeConfig.SuspendLayout();
            this.SuspendLayout();
            // 
            // panTop
            // 
            this.panTop.Controls.Add(this.grpSetting);
            this.panTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panTop.Location = new System.Drawing.Point(0, 0);
            this.panTop.Name = "panTop";
            this.panTop.Size = new System.Drawing.Size(763, 126);
            this.panTop.TabIndex = 0;
            // 
            // grpSetting
            // 
            this.grpSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpSetting.Controls.Add(this.cbbBookNameStyle);
            this.grpSetting.Controls.Add(this.label5);
            this.grpSetting.Controls.Add(this.txtMaxThreadCount);
            this.grpSetting.Controls.Add(this.txtBookFileDir);
            this.grpSetting.Controls.Add(this.btnSelectTempDir);
            this.grpSetting.Controls.Add(this.btnSelectOutDir);
            this.grpSetting.Controls.Add(this.txtBookOutDir);
            this.grpSetting.Controls.Add(this.btnClearTemp);
            this.grpSetting.Controls.Add(this.btnOpenDir);
            this.grpSetting.Controls.Add(this.btnLoadBooks);
            this.grpSetting.Controls.Add(this.txtTempDir);
            this.grpSetting.Controls.Add(this.btnSelectDir);
            this.grpSetting.Controls.Add(this.label3);
            this.grpSetting.Controls.Add(this.label1);
            this.grpSetting.Controls.Add(this.label2);
            this.grpSetting.Controls.Add(this.label4);
            this.grpSetting.Location = new System.Drawing.Point(5, 3);
            this.grpSetting.Name = "grpSetting";
            this.grpSetting.Size = new System.Drawing.Size(753, 120);
            this.grpSetting.TabIndex = 3;
            this.grpSetting.TabStop = false;
            this.grpSetting.Text = "批量生成配置";
            // 
            // cbbBookNameStyle
            // 
            this.cbbBookNameStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbBookNameStyle.FormattingEnabled = true;
            this.cbbBookNameStyle.Items.AddRange(new object[] {
            "书名（示例：我的电子书.apk）",
            "编号（示例：12212.apk）",
            "书名+编号（示例：我的电子书_12212.apk）",
            "编号+书名（示例：12212_我的电子书.apk）"});
            this.cbbBookNameStyle.Location = new System.Drawing.Point(295, 92);
            this.cbbBookNameStyle.Name = "cbbBookNameStyle";
            this.cbbBookNameStyle.Size = new System.Drawing.Size(294, 20);
            this.cbbBookNameStyle.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(198, 96);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(101, 12);
            this.label5.TabIndex = 4;
            this.label5.Text = "电子书命名方式：";
            // 
            // txtMaxThreadCount
            // 
            this.txtMaxThreadCount.Location = new System.Drawing.Point(106, 92);
            this.txtMaxThreadCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtMaxThreadCount.Name = "txtMaxThreadCount";
            this.txtMaxThreadCount.Size = new System.Drawing.Size(68, 21);
            this.txtMaxThreadCount.TabIndex = 3;
            this.txtMaxThreadCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtMaxThreadCount.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // txtBookFileDir
            // 
            this.txtBookFileDir.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBookFileDir.Location = new System.Drawing.Point(106, 20);
            this.txtBookFileDir.Name = "txtBookFileDir";
            this.txtBookFileDir.Size = new System.Drawing.Size(504, 21);
            this.txtBookFileDir.TabIndex = 1;
            this.txtBookFileDir.TextChanged += new System.EventHandler(this.txtBookFileDir_TextChanged);
            // 
            // btnSelectTempDir
            // 
            this.btnSelectTempDir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectTempDir.BackColor = System.Drawing.Color.Transparent;
            this.btnSelectTempDir.ButtonText = "选择(&B)";
            this.btnSelectTempDir.HoverImage = global::小书童.Properties.Resources.ImageButton_Small_Hover_60x19;
            this.btnSelectTempDir.Image = global::小书童.Properties.Resources.ImageButton_Small_60x19;
            this.btnSelectTempDir.Location = new System.Drawing.Point(612, 68);
            this.btnSelectTempDir.Name = "btnSelectTempDir";
            this.btnSelectTempDir.Size = new System.Drawing.Size(60, 19);
            this.btnSelectTempDir.TabIndex = 2;
            this.btnSelectTempDir.TextColor = System.Drawing.Color.White;
            this.btnSelectTempDir.Click += new System.EventHandler(this.btnChooseFolder_Click);
            // 
            // btnSelectOutDir
            // 
            this.btnSelectOutDir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectOutDir.BackColor = System.Drawing.Color.Transparent;
            this.btnSelectOutDir.ButtonText = "选择(&B)";
            this.btnSelectOutDir.HoverImage = global::小书童.Properties.Resources.ImageButton_Small_Hover_60x19;
            this.btnSelectOutDir.Image = global::小书童.Properties.Resources.ImageButton_Small_60x19;
            this.btnSelectOutDir.Location = new System.Drawing.Point(612, 44);
            this.btnSelectOutDir.Name = "btnSelectOutDir";
            this.btnSelectOutDir.Size = new System.Drawing.Size(60, 19);
            this.btnSelectOutDir.TabIndex = 2;
            this.btnSelectOutDir.TextColor = System.Drawing.Color.White;
            this.btnSelectOutDir.Click += new System.EventHandler(this.btnChooseFolder_Click);
            // 
            // txtBookOutDir
            // 
            this.txtBookOutDir.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBookOutDir.Location = new System.Drawing.Point(106, 44);
            this.txtBookOutDir.Name = "txtBookOutDir";
            this.txtBookOutDir.Size = new System.Drawing.Size(504, 21);
            this.txtBookOutDir.TabIndex = 1;
            // 
            // btnClearTemp
            // 
            this.btnClearTemp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClearTemp.BackColor = System.Drawing.Color.Transparent;
            this.btnClearTemp.ButtonText = "清空缓存";
            this.btnClearTemp.HoverImage = global::小书童.Properties.Resources.ImageButton_Small_Hover_60x19;
            this.btnClearTemp.Image = global::小书童.Properties.Resources.ImageButton_Small_60x19;
            this.btnClearTemp.Location = new System.Drawing.Point(674, 68);
            this.btnClearTemp.Name = "btnClearTemp";
            this.btnClearTemp.Size = new System.Drawing.Size(60, 19);
            this.btnClearTemp.TabIndex = 2;
            this.btnClearTemp.TextColor = System.Drawing.Color.White;
            this.btnClearTemp.Click += new System.EventHandler(this.btnClearTemp_Click);
            // 
            // btnOpenDir
            // 
            this.btnOpenDir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOpenDir.BackColor = System.Drawing.Color.Transparent;
            this.btnOpenDir.ButtonText = "打开目录";
            this.btnOpenDir.HoverImage = global::小书童.Properties.Resources.ImageButton_Small_Hover_60x19;
            this.btnOpenDir.Image = global::小书童.Properties.Resources.ImageButton_Small_60x19;
            this.btnOpenDir.Location = new System.Drawing.Point(674, 44);
            this.btnOpenDir.Name = "btnOpenDir";
            this.btnOpenDir.Size = new System.Drawing.Size(60, 19);
            this.btnOpenDir.TabIndex = 2;
            this.btnOpenDir.TextColor = System.Drawing.Color.White;
            this.btnOpenDir.Click += new System.EventHandler(this.btnOpenDir_Click);
            // 
            // btnLoadBooks
            // 
            this.btnLoadBooks.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLoadBooks.BackColor = System.Drawing.Color.Transparent;
            this.btnLoadBooks.ButtonText = "加载列表";
            this.btnLoadBooks.HoverImage = global::小书童.Properties.Resources.ImageButton_SmallBlue_Hover_60x19;
            this.btnLoadBooks.Image = global::小书童.Properties.Resources.ImageButton_SmallBlue_60x19;
            this.btnLoadBooks.Location = new System.Drawing.Point(674, 20);
            this.btnLoadBooks.Name = "btnLoadBooks";
            this.btnLoadBooks.Size = new System.Drawing.Size(60, 19);
            this.btnLoadBooks.TabIndex = 2;
            this.btnLoadBooks.TextColor = System.Drawing.Color.White;
            this.btnLoadBooks.Click += new System.EventHandler(this.btnLoadBooks_Click);
            // 
            // txtTempDir
            // 
            this.txtTempDir.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTempDir.Location = new System.Drawing.Point(106, 68);
            this.txtTempDir.Name = "txtTempDir";
            this.txtTempDir.Size = new System.Drawing.Size(504, 21);
            this.txtTempDir.TabIndex = 1;
            // 
            // btnSelectDir
            // 
            this.btnSelectDir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectDir.BackColor = System.Drawing.Color.Transparent;
            this.btnSelectDir.ButtonText = "选择(&B)";
            this.btnSelectDir.HoverImage = global::小书童.Properties.Resources.ImageButton_Small_Hover_60x19;
            this.btnSelectDir.Image = global::小书童.Properties.Resources.ImageButton_Small_60x19;
            this.btnSelectDir.Location = new System.Drawing.Point(612, 20);
            this.btnSelectDir.Name = "btnSelectDir";
            this.btnSelectDir.Size = new System.Drawing.Size(60, 19);
            this.btnSelectDir.TabIndex = 2;
            this.btnSelectDir.TextColor = System.Drawing.Color.White;
            this.btnSelectDir.Click += new System.EventHandler(this.btnChooseFolder_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(22, 96);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(89, 12);
            this.label3.TabIndex = 1;
            this.label3.Text = "最大迸发线程：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "电子书文件目录：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(101, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "电子书输出目录：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(22, 72);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(89, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "缓存文件位置：";
            // 
            // panBottom
            // 
            this.panBottom.Controls.Add(this.txtMessage);
            this.panBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panBottom.Location = new System.Drawing.Point(0, 354);
            this.panBottom.Name = "panBottom";
            this.panBottom.Size = new System.Drawing.Size(763, 86);
            this.panBottom.TabIndex = 1;
            this.panBottom.Visible = false;
            // 
            // txtMessage
            // 
            this.txtMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMessage.Location = new System.Drawing.Point(0, 0);
            this.txtMessage.Multiline = true;
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtMessage.Size = new System.Drawing.Size(763, 86);
            this.txtMessage.TabIndex = 0;
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(0, 351);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(763, 3);
            this.splitter1.TabIndex = 2;
            this.splitter1.TabStop = false;
            // 
            // panMain
            // 
            this.panMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.panMain.Controls.Add(this.panMain_BookList);
            this.panMain.Controls.Add(this.panMain_RightControls);
            this.panMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panMain.Location = new System.Drawing.Point(0, 126);
            this.panMain.Name = "panMain";
            this.panMain.Size = new System.Drawing.Size(763, 225);
            this.panMain.TabIndex = 3;
            // 
            // panMain_BookList
            // 
            this.panMain_BookList.Controls.Add(this.lvBooks);
            this.panMain_BookList.Controls.Add(this.panMain_BookList_BottomProgress);
            this.panMain_BookList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panMain_BookList.Location = new System.Drawing.Point(0, 0);
            this.panMain_BookList.Name = "panMain_BookList";
            this.panMain_BookList.Size = new System.Drawing.Size(615, 225);
            this.panMain_BookList.TabIndex = 1;
            // 
            // lvBooks
            // 
            this.lvBooks.CheckBoxes = true;
            this.lvBooks.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader5,
            this.columnHeader3,
            this.columnHeader4});
            this.lvBooks.ContextMenuStrip = this.cmsBookList;
            this.lvBooks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvBooks.FullRowSelect = true;
            this.lvBooks.GridLines = true;
            this.lvBooks.HideSelection = false;
            this.lvBooks.Location = new System.Drawing.Point(0, 0);
            this.lvBooks.Name = "lvBooks";
            this.lvBooks.Size = new System.Drawing.Size(615, 207);
            this.lvBooks.TabIndex = 2;
            this.lvBooks.UseCompatibleStateImageBehavior = false;
            this.lvBooks.View = System.Windows.Forms.View.Details;
            this.lvBooks.VirtualMode = true;
            this.lvBooks.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lvBooks_ItemChecked);
            this.lvBooks.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.lvBooks_RetrieveVirtualItem);
            this.lvBooks.DoubleClick += new System.EventHandler(this.lvBooks_DoubleClick);
            this.lvBooks.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvBooks_MouseClick);
            this.lvBooks.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvBooks_MouseDoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "电子书名称";
            this.columnHeader1.Width = 160;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "编号";
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader2.Width = 100;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "电子书类型";
            this.columnHeader5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader5.Width = 77;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "章节数";
            this.columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "状态";
            this.columnHeader4.Width = 260;
            // 
            // cmsBookList
            // 
            this.cmsBookList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.编辑电子书EToolStripMenuItem,
            this.toolStripSeparator1,
            this.过滤器FToolStripMenuItem,
            this.toolStripSeparator4,
            this.全选AToolStripMenuItem,
            this.取消全选NToolStripMenuItem,
            this.反向选择RToolStripMenuItem,
            this.toolStripSeparator2,
            this.删除电子书DToolStripMenuItem,
            this.toolStripSeparator3,
            this.刷新列表RToolStripMenuItem});
            this.cmsBookList.Name = "cmsBookList";
            this.cmsBookList.Size = new System.Drawing.Size(154, 182);
            this.cmsBookList.Opening += new System.ComponentModel.CancelEventHandler(this.cmsBookList_Opening);
            // 
            // 编辑电子书EToolStripMenuItem
            // 
            this.编辑电子书EToolStripMenuItem.Image = global::小书童.Properties.Resources.CMS_ChapterList_Edit;
            this.编辑电子书EToolStripMenuItem.Name = "编辑电子书EToolStripMenuItem";
            this.编辑电子书EToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.编辑电子书EToolStripMenuItem.Text = "编辑电子书(&E)";
            this.编辑电子书EToolStripMenuItem.Click += new System.EventHandler(this.编辑电子书EToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(150, 6);
            // 
            // 过滤器FToolStripMenuItem
            // 
            this.过滤器FToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.选择未生成过的NToolStripMenuItem});
            this.过滤器FToolStripMenuItem.Image = global::小书童.Properties.Resources.CMS_ChapterList_Filter;
            this.过滤器FToolStripMenuItem.Name = "过滤器FToolStripMenuItem";
            this.过滤器FToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.过滤器FToolStripMenuItem.Text = "过滤器(&F)";
            // 
            // 选择未生成过的NToolStripMenuItem
            // 
            this.选择未生成过的NToolStripMenuItem.Name = "选择未生成过的NToolStripMenuItem";
            this.选择未生成过的NToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.选择未生成过的NToolStripMenuItem.Text = "选择未生成过的(&N)";
            this.选择未生成过的NToolStripMenuItem.Click += new System.EventHandler(this.选择未生成过的NToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(150, 6);
            // 
            // 全选AToolStripMenuItem
            // 
            this.全选AToolStripMenuItem.Name = "全选AToolStripMenuItem";
            this.全选AToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.全选AToolStripMenuItem.Text = "全选(&A)";
            this.全选AToolStripMenuItem.Click += new System.EventHandler(this.全选AToolStripMenuItem_Click);
            // 
            // 取消全选NToolStripMenuItem
            // 
            this.取消全选NToolStripMenuItem.Name = "取消全选NToolStripMenuItem";
            this.取消全选NToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.取消全选NToolStripMenuItem.Text = "取消全选(&N)";
            this.取消全选NToolStripMenuItem.Click += new System.EventHandler(this.取消全选NToolStripMenuItem_Click);
            // 
            // 反向选择RToolStripMenuItem
            // 
            this.反向选择RToolStripMenuItem.Name = "反向选择RToolStripMenuItem";
            this.反向选择RToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.反向选择RToolStripMenuItem.Text = "反向选择(&S)";
            this.反向选择RToolStripMenuItem.Click += new System.EventHandler(this.反向选择RToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(150, 6);
            // 
            // 删除电子书DToolStripMenuItem
            // 
            this.删除电子书DToolStripMenuItem.Image = global::小书童.Properties.Resources.CMS_ChapterList_Delete;
            this.删除电子书DToolStripMenuItem.Name = "删除电子书DToolStripMenuItem";
            this.删除电子书DToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.删除电子书DToolStripMenuItem.Text = "删除电子书(&D)";
            this.删除电子书DToolStripMenuItem.Click += new System.EventHandler(this.删除电子书DToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(150, 6);
            // 
            // 刷新列表RToolStripMenuItem
            // 
            this.刷新列表RToolStripMenuItem.Name = "刷新列表RToolStripMenuItem";
            this.刷新列表RToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.刷新列表RToolStripMenuItem.Text = "刷新列表(&R)";
            this.刷新列表RToolStripMenuItem.Click += new System.EventHandler(this.刷新列表RToolStripMenuItem_Click);
            // 
            // panMain_BookList_BottomProgress
            // 
            this.panMain_BookList_BottomProgress.BackColor = System.Drawing.Color.Gainsboro;
            this.panMain_BookList_BottomProgress.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panMain_BookList_BottomProgress.Location = new System.Drawing.Point(0, 207);
            this.panMain_BookList_BottomProgress.Name = "panMain_BookList_BottomProgress";
            this.panMain_BookList_BottomProgress.Size = new System.Drawing.Size(615, 18);
            this.panMain_BookList_BottomProgress.TabIndex = 1;
            this.panMain_BookList_BottomProgress.Visible = false;
            // 
            // panMain_RightControls
            // 
            this.panMain_RightControls.Controls.Add(this.panMain_RightControls_MakeConfig);
            this.panMain_RightControls.Controls.Add(this.ckbShowSettingPanel);
            this.panMain_RightControls.Controls.Add(this.ckbShowMessagePanel);
            this.panMain_RightControls.Dock = System.Windows.Forms.DockStyle.Right;
            this.panMain_RightControls.Location = new System.Drawing.Point(615, 0);
            this.panMain_RightControls.Name = "panMain_RightControls";
            this.panMain_RightControls.Size = new System.Drawing.Size(148, 225);
            this.panMain_RightControls.TabIndex = 0;
            // 
            // panMain_RightControls_MakeConfig
            // 
            this.panMain_RightControls_MakeConfig.Controls.Add(this.ckbMakeAPK);
            this.panMain_RightControls_MakeConfig.Controls.Add(this.ckbOutputCoverPreview);
            this.panMain_RightControls_MakeConfig.Controls.Add(this.btnBatchMakeBook);
            this.panMain_RightControls_MakeConfig.Controls.Add(this.ckbMakeEPUB);
            this.panMain_RightControls_MakeConfig.Controls.Add(this.ckbOutputCover);
            this.panMain_RightControls_MakeConfig.Dock = System.Windows.Forms.DockStyle.Top;
            this.panMain_RightControls_MakeConfig.Location = new System.Drawing.Point(0, 0);
            this.panMain_RightControls_MakeConfig.Name = "panMain_RightControls_MakeConfig";
            this.panMain_RightControls_MakeConfig.Size = new System.Drawing.Size(148, 135);
            this.panMain_RightControls_MakeConfig.TabIndex = 4;
            // 
            // ckbMakeAPK
            // 
            this.ckbMakeAPK.AutoSize = true;
            this.ckbMakeAPK.Checked = true;
            this.ckbMakeAPK.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbMakeAPK.Location = new System.Drawing.Point(6, 6);
            this.ckbMakeAPK.Name = "ckbMakeAPK";
            this.ckbMakeAPK.Size = new System.Drawing.Size(138, 16);
            this.ckbMakeAPK.TabIndex = 3;
            this.ckbMakeAPK.Text = "生成安卓(&APK)电子书";
            this.ckbMakeAPK.UseVisualStyleBackColor = true;
            this.ckbMakeAPK.CheckedChanged += new System.EventHandler(this.ckbMakeApk_Epub_CheckedChanged);
            // 
            // ckbOutputCoverPreview
            // 
            this.ckbOutputCoverPreview.AutoSize = true;
            this.ckbOutputCoverPreview.Checked = true;
            this.ckbOutputCoverPreview.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbOutputCoverPreview.Location = new System.Drawing.Point(6, 72);
            this.ckbOutputCoverPreview.Name = "ckbOutputCoverPreview";
            this.ckbOutputCoverPreview.Size = new System.Drawing.Size(126, 16);
            this.ckbOutputCoverPreview.TabIndex = 3;
            this.ckbOutputCoverPreview.Text = "导出封面缩略图(&P)";
            this.ckbOutputCoverPreview.UseVisualStyleBackColor = true;
            // 
            // btnBatchMakeBook
            // 
            this.btnBatchMakeBook.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnBatchMakeBook.BackColor = System.Drawing.Color.Transparent;
            this.btnBatchMakeBook.ButtonText = "开始批量制作电子书";
            this.btnBatchMakeBook.HoverImage = global::小书童.Properties.Resources.ImageButton_Blue_Hover;
            this.btnBatchMakeBook.Image = global::小书童.Properties.Resources.ImageButton_Blue;
            this.btnBatchMakeBook.Location = new System.Drawing.Point(11, 97);
            this.btnBatchMakeBook.Name = "btnBatchMakeBook";
            this.btnBatchMakeBook.Size = new System.Drawing.Size(126, 30);
            this.btnBatchMakeBook.TabIndex = 2;
            this.btnBatchMakeBook.TextColor = System.Drawing.Color.White;
            this.btnBatchMakeBook.Click += new System.EventHandler(this.btnBatchMakeBook_Click);
            // 
            // ckbMakeEPUB
            // 
            this.ckbMakeEPUB.AutoSize = true;
            this.ckbMakeEPUB.Checked = true;
            this.ckbMakeEPUB.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbMakeEPUB.Location = new System.Drawing.Point(6, 28);
            this.ckbMakeEPUB.Name = "ckbMakeEPUB";
            this.ckbMakeEPUB.Size = new System.Drawing.Size(108, 16);
            this.ckbMakeEPUB.TabIndex = 3;
            this.ckbMakeEPUB.Text = "生成&EPUB电子书";
            this.ckbMakeEPUB.UseVisualStyleBackColor = true;
            this.ckbMakeEPUB.CheckedChanged += new System.EventHandler(this.ckbMakeApk_Epub_CheckedChanged);
            // 
            // ckbOutputCover
            // 
            this.ckbOutputCover.AutoSize = true;
            this.ckbOutputCover.Checked = true;
            this.ckbOutputCover.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbOutputCover.Location = new System.Drawing.Point(6, 50);
            this.ckbOutputCover.Name = "ckbOutputCover";
            this.ckbOutputCover.Size = new System.Drawing.Size(90, 16);
            this.ckbOutputCover.TabIndex = 3;
            this.ckbOutputCover.Text = "导出封面(&C)";
            this.ckbOutputCover.UseVisualStyleBackColor = true;
            // 
            // ckbShowSettingPanel
            // 
            this.ckbShowSettingPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ckbShowSettingPanel.AutoSize = true;
            this.ckbShowSettingPanel.Checked = true;
            this.ckbShowSettingPanel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbShowSettingPanel.Location = new System.Drawing.Point(6, 181);
            this.ckbShowSettingPanel.Name = "ckbShowSettingPanel";
            this.ckbShowSettingPanel.Size = new System.Drawing.Size(96, 16);
            this.ckbShowSettingPanel.TabIndex = 0;
            this.ckbShowSettingPanel.Text = "显示配置面板";
            this.ckbShowSettingPanel.UseVisualStyleBackColor = true;
            this.ckbShowSettingPanel.CheckedChanged += new System.EventHandler(this.ckbShowSettingPanel_CheckedChanged);
            // 
            // ckbShowMessagePanel
            // 
            this.ckbShowMessagePanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ckbShowMessagePanel.AutoSize = true;
            this.ckbShowMessagePanel.Location = new System.Drawing.Point(6, 203);
            this.ckbShowMessagePanel.Name = "ckbShowMessagePanel";
            this.ckbShowMessagePanel.Size = new System.Drawing.Size(96, 16);
            this.ckbShowMessagePanel.TabIndex = 0;
            this.ckbShowMessagePanel.Text = "显示消息面板";
            this.ckbShowMessagePanel.UseVisualStyleBackColor = true;
            this.ckbShowMessagePanel.CheckedChanged += new System.EventHandler(this.ckbShowMessagePanel_CheckedChanged);
            // 
            // FrmBatchMakeBook
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(763, 440);
            this.Controls.Add(this.panMain);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panBottom);
            this.Controls.Add(this.panTop);
            this.Name = "FrmBatchMakeBook";
            this.Text = "FrmBatchMakeBook";
            this.Load += new System.EventHandler(this.FrmBatchMakeBook_Load);
            this.panTop.ResumeLayout(false);
            this.grpSetting.ResumeLayout(false);
            this.grpSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaxThreadCount)).EndInit();
            this.panBottom.ResumeLayout(false);
            this.panBottom.PerformLayout();
            this.panMain.ResumeLayout(false);
            this.panMain_BookList.ResumeLayout(false);
            this.cmsBookList.ResumeLayout(false);
            this.panMain_RightControls.ResumeLayout(false);
            this.panMain_RightControls.PerformLayout();
            this.panMain_RightControls_MakeConfig.ResumeLayout(false);
            this.panMain_RightControls_MakeConfig.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panTop;
        private 小书童.UC.UC_ImageButton btnSelectOutDir;
        private 小书童.UC.UC_ImageButton btnSelectDir;
        private 小书童.UC.UC_ImageButton btnBatchMakeBook;
        private System.Windows.Forms.TextBox txtBookOutDir;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtBookFileDir;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panBottom;
        private System.Windows.Forms.TextBox txtMessage;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel panMain;
        private System.Windows.Forms.Panel panMain_BookList;
        private System.Windows.Forms.Panel panMain_RightControls;
        private System.Windows.Forms.CheckBox ckbShowMessagePanel;
        private 小书童.UC.UC_ImageButton btnOpenDir;
        private 小书童.UC.UC_ImageButton btnLoadBooks;
        private 小书童.UC.UC_ImageButton btnSelectTempDir;
        private System.Windows.Forms.TextBox txtTempDir;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox grpSetting;
        private System.Windows.Forms.NumericUpDown txtMaxThreadCount;
        private System.Windows.Forms.CheckBox ckbShowSettingPanel;
        private System.Windows.Forms.CheckBox ckbMakeEPUB;
        private System.Windows.Forms.CheckBox ckbMakeAPK;
        private System.Windows.Forms.CheckBox ckbOutputCoverPreview;
        private System.Windows.Forms.CheckBox ckbOutputCover;
        private System.Windows.Forms.Panel panMain_RightControls_MakeConfig;
        private System.Windows.Forms.ContextMenuStrip cmsBookList;
        private System.Windows.Forms.ToolStripMenuItem 编辑电子书EToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem 全选AToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 取消全选NToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 反向选择RToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem 删除电子书DToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem 刷新列表RToolStripMenuItem;
        private 小书童.UC.UC_ImageButton btnClearTemp;
        private System.Windows.Forms.ComboBox cbbBookNameStyle;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ToolStripMenuItem 过滤器FToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem 选择未生成过的NToolStripMenuItem;
        private System.Windows.Forms.ListView lvBooks;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private 小书童.Common.ProgressPanel panMain_BookList_BottomProgress;
    }
}
