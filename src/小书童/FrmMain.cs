/*
 * Hosts the main window of the e-book maker: a header strip of top buttons, a central panel that
 * swaps content forms, and a bottom status bar. TopButtonClick and the default page's button
 * actions call methods that either open dialogs or show content forms through ShowContentForm,
 * which keeps one instance per form type in panMain. The Book property and the isSaved flag are
 * the shared state, and WhenBookChanged with ChangeViewForBookProject keeps the title, the button
 * visibility and the chapter list in step with them. Writing and adding chapters reach the chapter
 * list form through two delegates that are wired the first time that form is created. Unsaved work
 * is guarded by a prompt before returning to the home page and before closing.
 */
using Com.PriveFen.Common;
using Com.PriveFen.Winform;
using Com.PriveFen.Winform.Delegates;
using EBookBuilder;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using 小书童.Common;
using 小书童.ContentForms;
using 小书童.ModelForms;
using 小书童.Properties;

namespace 小书童
{
    /// <summary>
    /// 应用程序主窗口
    /// </summary>
    public partial class FrmMain : FilletForm
    {
        public FrmMain(params string[] args)
        {
            // InitUI resizes and registers controls that the designer creates, so it has to run
            // after InitializeComponent.
            InitializeComponent();
            InitUI();
        }
        private Book book = null;
        /// <summary>
        /// 正在编辑的电子书
        /// </summary>
        public Book Book
        {
            get { return book; }
            set { book = value; }
        }

        private bool _isFormClosing = false;

        /// <summary>
        /// Starts as true so that the first ShowDefault, reached from FrmMain_Load, skips the save
        /// prompt.
        /// </summary>
        private bool isSaved = true;
        public bool IsSaved
        {
            get { return isSaved; }
            set
            {
                isSaved = value;
                // Rebuilds the window title on every assignment. For example, a book named 三国 that
                // has unsaved changes gives "小书童[三国]*", and with no book loaded the title is just
                // "小书童".
                string title = string.Empty;
                if (Book != null)
                    title = string.Format("{0}[{1}]{2}", "小书童", Book.BookName, value ? "" : "*");
                else
                    title = "小书童";
                this.SetControlText(title);
            }
        }

        /// <summary>
        /// 加载配置信息
        /// </summary>
        private void LoadConfig()
        {
            StaticVariables.AppConfig = XstConfig.LoadConfig();
        }

        /// <summary>
        /// 主窗体显示用户提示信息
        /// </summary>
        /// <param name="message"></param>
        /// <param name="args"></param>
        private void ShowMessage(string message, params object[] args)
        {
            // The message is a format string only when args are passed, so a finished text such as a
            // book name may hold braces.
            if (args.Length > 0) message = string.Format(message, args);
            labStatusMessage.SetControlText(message);
        }

        /// <summary>
        /// 主窗体显示进度
        /// </summary>
        /// <param name="message"></param>
        /// <param name="args"></param>
        private void ShowProgressInfo(string message, params object[] args)
        {
            // Same rule as ShowMessage: only a message with args is formatted.
            if (args.Length > 0) message = string.Format(message, args);
            labProcessinfo.SetControlText(message);
        }
        private void ShowMemoryAndCPU()
        {
            labAppStatus.SetControlVisable(true);
            // Samples the machine-wide "_Total" processor counter, not this process alone. As is
            // usual for PerformanceCounter, the first NextValue call returns 0, so the first CPU
            // reading shown is 0.
            PerformanceCounter pcCpuLoad = new PerformanceCounter();
            pcCpuLoad.CategoryName = "Processor";
            pcCpuLoad.CounterName = "% Processor Time";
            pcCpuLoad.InstanceName = "_Total";
            const int intMilisecond = 1000;
            // This loop runs on a pool thread started from FrmMain_Shown. It stops only after
            // FrmMain_FormClosing sets _isFormClosing, so the text refreshes about once a second
            // until then.
            while (!_isFormClosing)
            {
                // The process object is fetched again on every pass, so WorkingSet64 is a fresh
                // snapshot each second.
                Process process = Process.GetCurrentProcess();
                var cpuValue = Math.Round(pcCpuLoad.NextValue(), 2);
                var cpu = cpuValue.ToString();
                var memory = FileTool.CountSize(process.WorkingSet64);
                // The format places the memory argument ({1}) first, even though CPU is passed
                // first.
                string str = string.Format("内存：{1} CPU：{0}%", cpu, memory);
                labAppStatus.SetControlText(str);
                System.Threading.Thread.Sleep(intMilisecond);
            }
        }
        private void InitUI()
        {
            this.Text = "小书童";
            this.BackColor = StaticConfigs.MainContentBackColor;
            // Shrinks the bottom strip to the height of the status bar alone (47 to 20 with the
            // designer sizes). This squeezes the filled ads panel out of view.
            panBottomControl.Height = panBottomControls_StatusBarPanel.Height;

            AddButtons();
            // Registers the form together with its header and status-bar panels and the logo with
            // MoveableForm.SetFormMoveable. ShowContentForm registers each new content form the
            // same way.
            MoveableForm.SetFormMoveable(this
                , this.panTopControls
                , this.picLeftLogo
                , this.panTopControls_DockLeft
                , this.panTopControls_DockTop
                , this.panTopControls_MainMenus
                , this.panBottomControls_StatusBarPanel
                );
        }

        /// <summary>
        /// 向布局中添加菜单按钮
        /// </summary>
        private void AddButtons()
        {
            var panel = this.panTopControls_MainMenus;
            // Clearing the panel first means a repeated call does not add a second set of buttons.
            panel.Controls.Clear();
            if (StaticVariables.IfItIsTesting)
            {
            }
            panel.Controls.Add(TopButton.CreateButton(TopButtons.帮助, TopButtonClick, true));
            panel.Controls.Add(TopButton.CreateButton(TopButtons.工具, TopButtonClick, true));
            panel.Controls.Add(TopButton.CreateButton(TopButtons.生成电子书, TopButtonClick, false));
            panel.Controls.Add(TopButton.CreateButton(TopButtons.导入图片, TopButtonClick, false));
            panel.Controls.Add(TopButton.CreateButton(TopButtons.导入章节, TopButtonClick, false));
            panel.Controls.Add(TopButton.CreateButton(TopButtons.书写章节, TopButtonClick, false));
            panel.Controls.Add(TopButton.CreateButton(TopButtons.保存项目, TopButtonClick, false));
            panel.Controls.Add(TopButton.CreateButton(TopButtons.打开项目, TopButtonClick, true));
            panel.Controls.Add(TopButton.CreateButton(TopButtons.新建项目, TopButtonClick, true));
            // Every top button starts out added here. ChangeViewForBookProject later shows or
            // hides the project buttons according to the loaded book.
            panel.Controls.Add(TopButton.CreateButton(TopButtons.首页, TopButtonClick, true));
        }

        /// <summary>
        /// 用户点击的菜单按钮
        /// </summary>
        /// <param name="button"></param>
        private void TopButtonClick(TopButton button)
        {
            //设置按钮状态
            foreach (Control control in panTopControls_MainMenus.Controls)
            {
                // Makes the check state exclusive: the clicked button becomes checked and every
                // other TopButton in the panel is unchecked.
                if (control is TopButton)
                    (control as TopButton).Checked = (control == button);
            }
            //按钮的动作
            switch (button.ButtonType)
            {
                case TopButtons.首页:
                    ShowDefault();
                    break;
                case TopButtons.新建项目:
                    ShowProjectEditor();
                    break;
                case TopButtons.打开项目:
                    OpenProject();
                    break;
                case TopButtons.保存项目:
                    SaveProject();
                    break;
                case TopButtons.书写章节:
                    WriteChapter();
                    break;
                case TopButtons.导入章节:
                    ImportChaper();
                    break;
                case TopButtons.导入图片:
                    ImportChaper();
                    break;
                case TopButtons.生成电子书:
                    MakeBook();
                    break;
                case TopButtons.工具:
                    // The Tools and Help menus open at the mouse position, not anchored to the
                    // button.
                    cmsTopButton_Tools.Show(MousePosition);
                    break;
                case TopButtons.帮助:
                    cmsTopButton_Help.Show(MousePosition);
                    break;
                case TopButtons.性能测试:
                    ShowTestPerformanceForm();
                    break;
            }
        }

        /// <summary>
        ///  当前内容窗口
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="args"></param>
        /// <returns></returns>
        private T ShowContentForm<T>(params object[] args) where T : ContentFormsParent, new()
        {
            T form = null;
            // Walks the content forms already in panMain, showing the one of type T and hiding all
            // the others. As a result, at most one form of each type is added by this method.
            foreach (Control control in panMain.Controls)
            {
                if (control is ContentFormsParent)
                {
                    var contentForm = control as ContentFormsParent;
                    if (contentForm is T)
                    {
                        form = contentForm as T;
                        form.ShowInParentPanel(true);
                    }
                    else
                        contentForm.ShowInParentPanel(false);
                }
            }

            // When no form of type T exists yet, a new one is created. StartArgs is set before the
            // form is added and shown, so the form can read it as soon as it is displayed.
            if (form == null)
            {
                form = new T();
                form.StartArgs = args;
                panMain.Controls.Add(form);
                form.ShowInParentPanel(true);
                MoveableForm.SetFormMoveable(this, form);
            }
            else
            {
                // A reused form is marked as not new. Callers check IsNewForm so that they attach
                // their event handlers only once, on the first creation.
                form.IsNewForm = false;
            }
            return form;
        }

        /// <summary>
        /// 根据当前电子书编辑状态设置视图
        /// </summary>
        private void ChangeViewForBookProject()
        {
            // Assigning the flag to itself runs the IsSaved setter, which refreshes the window
            // title for the current Book.
            IsSaved = isSaved;
            GetTopButton(TopButtons.新建项目).SetControlVisable(Book == null);
            GetTopButton(TopButtons.打开项目).SetControlVisable(Book == null);
            GetTopButton(TopButtons.保存项目).SetControlVisable(Book != null);
            GetTopButton(TopButtons.生成电子书).SetControlVisable(Book != null);
            // The image import button shows only for image books, while the chapter import and
            // write buttons show only for text books.
            GetTopButton(TopButtons.导入图片).SetControlVisable(Book != null && Book.ContentType == BookContentType.Image);
            GetTopButton(TopButtons.导入章节).SetControlVisable(Book != null && Book.ContentType == BookContentType.Text);
            GetTopButton(TopButtons.书写章节).SetControlVisable(Book != null && Book.ContentType == BookContentType.Text);
            this.ShowMessage(Book == null ? "欢迎使用小书童！" : $"《{Book.BookName}》（作者:{Book.Author} 制作人:{Book.Maker} 共{Book.ChapterList.Count}章）");
            if (Book != null)
            {
                // Showing the chapter list here also hides the home page. The delegates and the
                // OnBookChanged handler are hooked up only when the form is first created, so
                // repeated calls do not stack handlers.
                var form = ShowContentForm<FrmChapterList>();
                form.LoadBook(Book);
                if (form.IsNewForm)
                {
                    AddChaperAction = form.AddChapter;
                    form.OnBookChanged += WhenBookChanged;
                    WriteChapterAction = form.EditChapter;
                }
            }
        }

        private TopButton GetTopButton(TopButtons buttonType)
        {
            TopButton button = null;
            // The search runs through Invoke on the panel's UI thread, which lets this method be
            // called from other threads. Invoke waits for the lambda to finish, so the captured
            // button is set before it is returned, or it stays null if no button matches.
            Action<Panel, TopButtons> action = (panel, bt) =>
            {
                var p = panel as Panel;
                foreach (var ctl in p.Controls)
                {
                    if (ctl is TopButton)
                    {
                        var btn = (ctl as TopButton);
                        if (btn.ButtonType == buttonType)
                        {
                            button = btn;
                            break;
                        }
                    }
                }
            };
            panTopControls_MainMenus.Invoke(action, panTopControls_MainMenus, buttonType);
            return button;
        }

        /// <summary>
        /// 查看默认内容
        /// </summary>
        private void ShowDefault()
        {

            // Yes saves first and stays on the current page if the save fails. No continues and
            // drops the changes. Cancel, or any other answer, leaves everything as it is.
            if (!isSaved)
            {
                var r = FormCommon.Ask("当前项目尚未保存，要保存吗？", "返回首页", MessageBoxButtons.YesNoCancel);
                if (r == DialogResult.Yes)
                {
                    if (!SaveProject()) return;
                }
                else if (r == DialogResult.No)
                {
                    //模拟保存
                }
                else
                {
                    return;
                }
            }

            var defaultForm = ShowContentForm<FrmDefault>();
            // The default page's button actions are subscribed only when the page is first
            // created.
            if (defaultForm.IsNewForm)
            {
                defaultForm.OnButtonAction += frmMain_OnButtonAction;
            }
            // Clearing Book and marking it saved before ChangeViewForBookProject resets the title
            // and the buttons to the state with no book loaded.
            Book = null;
            IsSaved = true;//模拟保存
            ChangeViewForBookProject();
        }


        /// <summary>
        /// 新建一个电子书项目
        /// </summary>
        private void ShowProjectEditor(BookContentType contentType = BookContentType.Text)
        {
            try
            {
                // The dialog is modal. Edits made in it come back through WhenBookChanged, which
                // marks the book unsaved and refreshes the view.
                FrmBookProject frm = new FrmBookProject();
                frm.CurrentBook = Book;
                frm.DefaultBookType = contentType;
                frm.CurrentBook = Book;
                frm.OnBookChanged += WhenBookChanged;
                frm.ShowDialog();
                frm.Dispose();
            }
            catch (Exception ex)
            {
                FormCommon.Error(ex.Message);
            }
        }

        /// <summary>
        /// 使用“选择文件”对话框打开一个已经存在电子书
        /// </summary>
        private void OpenProject()
        {
            try
            {
                // The out argument writes the chosen project path straight into
                // StaticConfigs.BookConfigFilePath. A null result leaves the current Book and the
                // view unchanged.
                var book = BookTool.OpenProject(out StaticConfigs.BookConfigFilePath);
                if (book != null)
                {
                    Book = book;
                    ChangeViewForBookProject();
                }
            }
            catch (Exception ex)
            {
                FormCommon.Error(ex.Message, "打开电子书项目错误");
            }
        }

        /// <summary>
        /// 保存电子书项目
        /// </summary>
        /// <returns>是否保存成功</returns>
        private bool SaveProject()
        {
            try
            {
                // Seeds the shared path from the book's own project path. Because it is passed by
                // ref, BookTool.SaveProject can replace it, and the success message shows the
                // value it ends with.
                StaticConfigs.BookConfigFilePath = Book.BookProjectFilePath;
                var path = BookTool.SaveProject(Book, ref StaticConfigs.BookConfigFilePath);
                // Success is taken as a null or empty return from BookTool.SaveProject. Any other
                // return, or an exception, gives false, and ShowDefault and FrmMain_FormClosing
                // then stop what they were doing.
                if (string.IsNullOrEmpty(path))
                {
                    IsSaved = true;
                    FormCommon.ShowInfo($"电子书项目保存成功！\r\n{StaticConfigs.BookConfigFilePath}");
                    return true;
                }
            }
            catch (Exception ex)
            {
                FormCommon.Error(ex.Message, "保存电子书时出错");
            }
            return false;
        }

        /// <summary>
        /// 调用书写章节方法
        /// </summary>
        private void WriteChapter()
        {
            try
            {
                // WriteChapterAction is assigned only by ChangeViewForBookProject once a chapter
                // list form exists. The write button is visible only while a text book is loaded.
                WriteChapterAction(null);
            }
            catch (Exception e)
            {
                FormCommon.Error(e.Message);
            }

        }
        private void ImportChaper()
        {
            try
            {
                var ofd = new OpenFileDialog();
                ofd.Multiselect = true;
                // The file filter and the reader chosen below both depend on the book's content
                // type, so image books import picture files as chapters.
                ofd.Filter = Book.ContentType == BookContentType.Text ? "文本文件(*.txt)|*.txt" : "图像文件(*.jpg;*.png;*.gif;*.bmp;*.ico)|*.jpg;*.png;*.gif;*.bmp;*.ico";
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    Func<string[], Action<int, int>, List<Chapter>> readChapterFunc = null;
                    if (Book.ContentType == BookContentType.Text)
                    {
                        readChapterFunc = ChapterTool.ReadChapterFromTxtFile;
                    }
                    else
                    {
                        readChapterFunc = ChapterTool.ReadChapterFromImageFile;
                    }
                    // Called by the reader with the running count and the total, for example (3,
                    // 10) shows 正在导入第3章，共10章.
                    Action<int, int> show = (currentCount, totalCount) =>
                    {
                        ShowMessage("正在导入第{0}章，共{1}章", currentCount, totalCount);
                    };
                    // The read runs on a pool thread, and this callback also runs there after
                    // ImportChaper has returned. Errors from the read resurface at EndInvoke
                    // inside the callback and are reported there. The delegate itself is passed
                    // as state.
                    readChapterFunc.BeginInvoke(ofd.FileNames, show, result =>
                    {
                        if (result.IsCompleted)
                        {
                            List<Chapter> chapterList;
                            try
                            {
                                chapterList = readChapterFunc.EndInvoke(result);
                            }
                            catch (Exception ex)
                            {
                                FormCommon.Error(ex.Message, "导入章节时出错");
                                return;
                            }
                            if (chapterList.Count > 0 && AddChaperAction != null)
                            {
                                ShowMessage("导入成功！共导入{0}章！", chapterList.Count);
                                AddChaperAction(chapterList);
                            }
                            // The book is marked unsaved after any completed read, even one that
                            // returned no chapters.
                            IsSaved = false;
                        }
                    }, readChapterFunc);
                }
                // Disposing the dialog here is after FileNames has already been handed to
                // BeginInvoke, so the background read keeps its array.
                ofd.Dispose();
            }
            catch (Exception e)
            {
                FormCommon.Error(e.Message);
            }
        }

        private void MakeBook()
        {
            try
            {
                var frm = new FrmMakeBook() { CurrentBook = Book };
                // Any change reported by the modal build dialog only marks the book unsaved; Book
                // itself is not replaced here.
                frm.OnBookChanged += book => IsSaved = false;
                frm.ShowDialog();
                frm.Dispose();
            }
            catch (Exception e)
            {
                FormCommon.Error(e.Message);
            }
        }
        private void ShowTestPerformanceForm()
        {
            var ctl = ShowContentForm<FrmTestPerformance>();
            if (ctl.IsNewForm)
            {
                ctl.OnShowMessage += message => ShowMessage(message);
            }
        }
        private void WhenBookChanged(Book book)
        {
            Book = book;
            IsSaved = false;
            ChangeViewForBookProject();
        }
        private void BatchMakeBook()
        {
            var ctl = ShowContentForm<FrmBatchMakeBook>();
            if (ctl.IsNewForm)
            {
                // This handler is called directly, not marshalled. SmartMakeBook below passes its
                // book through BeginInvoke to the UI thread before calling WhenBookChanged.
                ctl.BeginEditBook += WhenBookChanged;
                ctl.OnShowMessage += message => ShowMessage(message);
                ctl.OnShowProgress += info => ShowProgressInfo(info);
            }
        }
        private void SmartMakeBook()
        {
            var ctl = ShowContentForm<FrmSmartMakeBook>();
            if (ctl.IsNewForm)
            {
                ctl.BeginEditBook += book =>
                {
                    // BeginInvoke queues WhenBookChanged on the window's thread without waiting,
                    // so the event's raiser carries on at once.
                    this.BeginInvoke(new Action<Book>(bk =>
                    {
                        WhenBookChanged(bk);
                    }), book);
                };
                ctl.OnShowMessage += message => ShowMessage(message);
            }
        }
        #region 按钮事件
        private void frmMain_OnButtonAction(MainFormButtonAction action)
        {
            try
            {
                switch (action)
                {
                    case MainFormButtonAction.欢迎使用小书童:

                        break;
                    case MainFormButtonAction.单本制作电子书:
                        // The two single-book actions open the same project dialog, and differ
                        // only in the default content type passed to it.
                        ShowProjectEditor(BookContentType.Text);
                        break;
                    case MainFormButtonAction.制作漫画或杂志:
                        ShowProjectEditor(BookContentType.Image);
                        break;
                    case MainFormButtonAction.批量制作电子书:
                        BatchMakeBook();
                        break;
                    case MainFormButtonAction.智能制作电子书:
                        SmartMakeBook();
                        break;
                }
            }
            catch (Exception ex)
            {
                FormCommon.Error(ex.Message);
            }
        }
        #endregion

        #region 窗体事件处理
        /// <summary>
        /// Both delegates point at methods of the chapter list form and stay null until
        /// ChangeViewForBookProject first shows that form.
        /// </summary>
        private Action<Chapter> WriteChapterAction;
        private Action<List<Chapter>> AddChaperAction;
        private void FrmMain_Load(object sender, EventArgs e)
        {
            try
            {
                // The configuration is loaded before anything else, because FrmMain_Shown and
                // FrmMain_FormClosing read StaticVariables.AppConfig.
                LoadConfig();
                ShowDefault();
            }
            catch (Exception ex)
            {
                FormCommon.Error(ex.Message);
            }
        }

        private void FrmMain_Shown(object sender, EventArgs e)
        {
            try
            {
                if (StaticVariables.IfItIsTesting)
                    new Action(this.ShowMemoryAndCPU).BeginInvoke(null, null);
                if (StaticVariables.AppConfig.AutoCheckUpdateWhenRun)
                {
                }
                if (StaticVariables.AppConfig.AutoLoadAdsWhenRun)
                {
                }
            }
            catch (Exception ex)
            {
                FormCommon.Error(ex.Message);
            }
        }
        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // No save prompt is shown when the close comes from Task Manager, from Windows
                // shutting down, or with no reason given. In those cases the method goes straight
                // to stopping the monitor and saving the configuration.
                if (e.CloseReason != CloseReason.TaskManagerClosing && e.CloseReason != CloseReason.WindowsShutDown && e.CloseReason != CloseReason.None)
                    if (!IsSaved)
                    {
                        var r = FormCommon.Ask("当前电子书的内容已经更改，退出前要保存吗？", "退出小书童", MessageBoxButtons.YesNoCancel);
                        if (r == DialogResult.No)
                        {
                            //模拟保存
                        }
                        else if (r == DialogResult.Yes)
                        {
                            // A failed save keeps the window open, as Cancel does.
                            if (!SaveProject())
                            {
                                e.Cancel = true;
                                return;
                            }
                        }
                        else
                        {
                            // Cancelling returns before _isFormClosing is set, so the resource
                            // monitor keeps running and the configuration is not saved.
                            e.Cancel = true;
                            return;
                        }
                    }
                // Setting the flag ends the ShowMemoryAndCPU loop after its current sleep.
                _isFormClosing = true;
                StaticVariables.AppConfig.Save();
            }
            catch (Exception ex)
            {
                FormCommon.Error(ex.Message);
            }
        }
        #endregion

        #region 控件事件处理

        private void panTopControls_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // Repaints the header with the same orange as its designer BackColor, then draws the
            // right-hand image flush with the right edge. For example, with the 839-pixel width
            // and an image 300 pixels wide, it is drawn at x = 539.
            g.Clear(Color.FromArgb(247, 143, 30));
            var img = Resources.FrmMain_panTop_RightBackground;
            g.DrawImage(img, panTopControls.Width - img.Width, 0, img.Width, img.Height);
        }

        private void btnCloseBottomPanel_Click(object sender, EventArgs e)
        {
            // Hides only the ads area; the status bar above it stays visible.
            panBottomControls_AdsPanel.Visible = false;
        }
        #endregion

        private void cmsTopButton_Tools_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                // Runs each time the Tools menu opens, so the items that need a book are enabled
                // or disabled against the current Book at that moment.
                this.电子书选项TToolStripMenuItem.Enabled = Book != null;
                this.章节合并MToolStripMenuItem.Enabled = Book != null;
                this.小书童配置BToolStripMenuItem.Enabled = Book != null;
            }
            catch (Exception ex)
            {
                FormCommon.Error(ex.Message);
            }
        }

        private void 电子书选项TToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                ShowProjectEditor();
            }
            catch (Exception ex)
            {
                FormCommon.Error(ex.Message);
            }
        }

        private void 章节合并MToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Brings the chapter list to the front through ShowContentForm, then merges that
                // form's current selection only after the user confirms the count.
                var ctl = ShowContentForm<FrmChapterList>();
                var list = ctl.GetSelectedChapters();
                if (list.Count > 0)
                {
                    if (FormCommon.Ask($"确定要将选定的{list.Count}个章节合并吗？", "章节合并") == DialogResult.Yes)
                    {
                        ctl.MergerSelectedChapters();
                    }
                }
                else
                    FormCommon.Alert("请先选择要合并的章节！");
            }
            catch (Exception ex)
            {
                FormCommon.Error(ex.Message);
            }
        }

        private void 文本文件分割SToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                var frm = new FrmTxtFileSpliter();
                // Unlike the other tools, the splitter is shown without a modal dialog, so the
                // main window stays usable while it is open.
                frm.Show();
            }
            catch (Exception ex)
            {
                FormCommon.Error(ex.Message);
            }
        }

        private void 生成环境检测EToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                var frm = new FrmCheckEnvironment();
                frm.ShowDialog();
            }
            catch (Exception ex)
            {
                FormCommon.Error(ex.Message);
            }
        }

        private void 小书童配置BToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {

            }
            catch (Exception ex)
            {
                FormCommon.Error(ex.Message);
            }
        }

        private void 版本更新UToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                var frm = new FrmCheckUpdate();
                frm.ShowDialog();
            }
            catch (Exception ex)
            {
                FormCommon.Error(ex.Message);
            }
        }

        private void 关于小书童AToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                var frm = new FrmAbout();
                frm.ShowDialog();
            }
            catch (Exception ex)
            {
                FormCommon.Error(ex.Message);
            }
        }
    }
}
