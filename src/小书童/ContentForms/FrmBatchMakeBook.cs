/*
 * Runs batch builds of e-book project files. Settings are read from the saved MakeBookConfig when
 * the form loads. Loading a project directory opens each file on a pool thread and fills
 * CurrentCacheItemsSource, which feeds the virtual list view. The checked list items are passed to
 * EBookBatchMaker, whose events write each book's status column, the message log and the bottom
 * progress bar. Background work is started with delegate BeginInvoke, and UI changes made from it
 * are queued back to the UI thread with Control.BeginInvoke.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using EBookBuilder;
using System.IO;
using System.Threading;
using Com.PriveFen.Winform;
using Com.PriveFen.Winform.Delegates;
using 小书童.Common;

namespace 小书童.ContentForms
{
    public partial class FrmBatchMakeBook : ContentFormsParent
    {
        /// <summary>
        /// 当用户想编辑本书时引发此事件
        /// </summary>
        public event Action<EBookBuilder.Book> BeginEditBook;
        /// <summary>
        /// 当想显示一条信息时引发此事件
        /// </summary>
        public event Action<string> OnShowMessage;
        /// <summary>
        /// 当显示进度时引发此事件
        /// </summary>
        public event Action<string> OnShowProgress;

        /// <summary>
        /// 当前列表的数据源
        /// </summary>
        private List<ListViewBookItem> CurrentCacheItemsSource = new List<ListViewBookItem>();

        /// <summary>
        /// Build time in milliseconds of each finished book, as reported by OnFinishBookMake.
        /// UpdateMakingProgress averages it to estimate the remaining time and locks on it, because
        /// several workers may report at once.
        /// </summary>
        private List<long> _makeBookUsedTimeList = new List<long>();

        /// <summary>
        /// Set when a batch starts. UpdateMakingProgress subtracts it from the current time to show
        /// the total elapsed time once the batch reaches 100%.
        /// </summary>
        private DateTime? _startTime = null;

        public FrmBatchMakeBook()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 载入全局的制作电子书配置
        /// </summary>
        private void LoadMakeBookConfig()
        {
            // The saved config is the single source of every field on the form. Assigning
            // MaxThreadCount to the NumericUpDown throws if it is below the control's Minimum of 1
            // or above its Maximum; FrmBatchMakeBook_Load catches and shows that error.
            MakeBookConfig config = MakeBookConfig.LoadConfig();
            txtBookFileDir.Text = config.BookProjectDir;
            txtBookOutDir.Text = config.BookOutputDir;
            txtTempDir.Text = config.TempFilesDir;
            txtMaxThreadCount.Value = config.MaxThreadCount;
            ckbMakeAPK.Checked = config.MakeAPK;
            ckbMakeEPUB.Checked = config.MakeEPUB;
            ckbOutputCover.Checked = config.OutputCover;
            ckbOutputCoverPreview.Checked = config.OutputCoverPreview;
            // The combo box index is the numeric value of the name style, so the order of its four
            // entries must match the BookNameStyle values. GetMakeBookConfig makes the reverse
            // mapping.
            cbbBookNameStyle.SelectedIndex = (short)config.NameStyle;
        }
        /// <summary>
        /// 从指定目录加载电子书列表
        /// </summary>
        private void LoadBooksFromDir(string dir, MakeBookConfig config)
        {
            // The {0} slot is filled first with an empty string and then with the running
            // percentage, so the same text is reused as a progress line.
            string notification = "正在读取电子书列表……{0}";
            ShowMessage(notification, "");

            // Only the top level of the directory is read, and every file is tried whatever its
            // extension. Files that do not open as projects are reported and skipped rather than
            // aborting the load.
            string[] files = Directory.GetFiles(dir);
            int totalFileCount = files.Length;
            int fileIndex = 0;

            List<ListViewBookItem> bookList = new List<ListViewBookItem>();
            foreach (string fileName in files)
            {
                try
                {
                    // A null result is turned into an exception so that it goes through the same
                    // catch that reports unreadable files.
                    Book book = BookTool.OpenProject(fileName);
                    if (book == null)
                        throw new Exception("无法识别此电子书项目!");
                    // CreateBookItem fills only the visible columns. The path, name and id are set
                    // here because later code matches books by path and builds output file names
                    // from the name and id.
                    ListViewBookItem item = CreateBookItem(book);
                    item.BookProjectFilePath = fileName;
                    item.BookName = book.BookName;
                    item.BookId = book.BookIdInWebSite;
                    bookList.Add(item);
                }
                catch (Exception e)
                {
                    ShowMessage("文件“{0}”不是有效的电子书项目文件！({1})", Path.GetFileName(fileName), e.Message);
                    continue;
                }
                finally
                {
                    // The finally block also runs on continue, so every file, readable or not,
                    // advances the percentage. For example, the 3rd of 8 files gives
                    // (int)(3*100f/8) = 37%. An empty directory never enters the loop, so there is
                    // no division by zero.
                    fileIndex++;
                    int percent = (int)(fileIndex * 100f / totalFileCount);
                    ShowMessage(notification, percent + "%");
                }
            }
            // The list is handed over only after all files are read, so the view switches to the
            // new source in a single step.
            BindVirturlListItems(bookList);
            ShowMessage("共加载了{0}本电子书", bookList.Count);
        }

        /// <summary>
        /// 根据一个电子书信息创建一个ListViewItem
        /// </summary>
        private ListViewBookItem CreateBookItem(Book book)
        {
            // Besides Text, the item gets four sub-items, which puts the empty status text at
            // SubItems[4]. UpdateMakeBookState and SelectNotMakedBookItems write that index. Each
            // new item starts checked.
            return new ListViewBookItem
            {
                Text = book.BookName,
                Checked = true,
                SubItems = { 
                    book.BookIdInWebSite.ToString(), 
                    book.ContentType == BookContentType.Image?"漫画电子书":"文本电子书", 
                    book.ChapterList.Count.ToString(),
                    ""
                }
            };
        }

        /// <summary>
        /// 将指定的列表项绑定到到lvBooks
        /// </summary>
        private void BindVirturlListItems(List<ListViewBookItem> itemList)
        {
            // Called from the pool thread of LoadBooksFromDir, so the source swap and the size
            // change are queued on the list view's UI thread. They therefore never run while the
            // view is reading items.
            lvBooks.BeginInvoke(new Action<ListView, List<ListViewBookItem>>((ListView lv, List<ListViewBookItem> lst) =>
            {
                CurrentCacheItemsSource = lst;
                // The size is reset to zero before the new count is set, so the view starts over
                // from the new source rather than from the old one.
                lv.VirtualListSize = 0;
                lv.VirtualMode = true;
                lv.VirtualListSize = CurrentCacheItemsSource.Count;
            }), lvBooks, itemList);
        }

        /// <summary>
        /// 获取列表中被选择的项目
        /// </summary>
        private List<string> GetCheckedBookProjectList()
        {
            // Checked state lives on the cached items, not on the rows on screen, so the whole
            // source is walked. Files that have disappeared since loading are left out, so the
            // count can be lower than the number of ticked rows.
            List<string> list = new List<string>();
            foreach (ListViewBookItem item in CurrentCacheItemsSource)
            {
                if (item.Checked)
                {
                    string fileName = item.BookProjectFilePath;
                    if (File.Exists(fileName))
                        list.Add(fileName);
                }
            }
            return list;
        }
        /// <summary>
        /// 获取列表中被选择的项目
        /// </summary>
        private List<string> GetSelectedBookProjectList()
        {
            List<string> list = new List<string>();
            // In virtual mode the selected indices are positions in CurrentCacheItemsSource,
            // because lvBooks_RetrieveVirtualItem serves items straight from that list by index.
            var selectList = lvBooks.SelectedIndices;
            foreach (int idx in selectList)
            {
                var item = CurrentCacheItemsSource[idx];
                string fileName = item.BookProjectFilePath;
                if (File.Exists(fileName))
                    list.Add(fileName);
            }
            return list;
        }

        /// <summary>
        /// 获取本窗口中设置的配置信息
        /// </summary>
        private MakeBookConfig GetMakeBookConfig()
        {
            // Starts from the saved config so that settings with no control on this form keep
            // their saved values. Only the fields shown here are overwritten with the current
            // control values.
            MakeBookConfig config = MakeBookConfig.LoadConfig();
            config.BookProjectDir = txtBookFileDir.Text;
            config.TempFilesDir = txtTempDir.Text;
            config.BookOutputDir = txtBookOutDir.Text;
            config.MaxThreadCount = (int)txtMaxThreadCount.Value;
            config.MakeAPK = ckbMakeAPK.Checked;
            config.MakeEPUB = ckbMakeEPUB.Checked;
            config.OutputCover = ckbOutputCover.Checked;
            config.OutputCoverPreview = ckbOutputCoverPreview.Checked;
            // The selected index is turned into its decimal string and parsed back as the enum's
            // numeric value. For example, index 2 parses to the BookNameStyle whose value is 2.
            config.NameStyle = (BookNameStyle)Enum.Parse(typeof(BookNameStyle), cbbBookNameStyle.SelectedIndex.ToString());
            return config;
        }

        private void bacthMake_OnBookAction(Book currentBook, string message)
        {
            // Prefixes the book name in brackets. For example, a book named A with message "done"
            // gives "[A]done".
            message = string.Format("[{0}]{1}", currentBook.BookName, message);
            ShowMessage(message);
        }

        /// <summary>
        /// Called from batch worker threads. The search and the status write are queued on the UI
        /// thread, where the item is found by project file path, scrolled into view and only its
        /// own rectangle is repainted.
        /// </summary>
        private void UpdateMakeBookState(Book currentBook, string stateInfo)
        {
            lvBooks.BeginInvoke(new Action<ListView, Book, string>((ListView lv, Book bk, string inf) =>
            {
                foreach (ListViewBookItem item in CurrentCacheItemsSource)
                {
                    if (item.BookProjectFilePath == currentBook.BookProjectFilePath)
                    {
                        item.SubItems[4].Text = inf;
                        item.EnsureVisible();
                        lvBooks.Invalidate(item.Bounds);
                        break;
                    }
                }
            }), lvBooks, currentBook, stateInfo);
        }

        /// <summary>
        /// 查询并选择没有被生成过的电子书项目
        /// </summary>
        /// <param name="makeConfig"></param>
        private void SelectNotMakedBookItems(MakeBookConfig makeConfig)
        {
            // Marks every book whose expected output files are not all in the output directory,
            // and unmarks the rest. Runs on a pool thread started by the filter menu item.
            string notification = "正在检查……{0}";
            ShowMessage(notification, "");
            // Names only, without directories, so they can be compared with the names built from
            // each book's name style.
            List<string> outputFileList = new List<string>();
            if (Directory.Exists(makeConfig.BookOutputDir))
            {
                foreach (var s in Directory.GetFiles(makeConfig.BookOutputDir))
                {
                    string fileName = Path.GetFileName(s);
                    if (!outputFileList.Contains(fileName))
                        outputFileList.Add(fileName);
                }
            }
            int totalBook = CurrentCacheItemsSource.Count;
            int idx = 0;
            foreach (var item in CurrentCacheItemsSource)
            {
                // Each enabled output adds one expected file name. A book counts as already made
                // only if every enabled output exists, and each missing one appends a label to the
                // description.
                string bookNameinFile = Book.GetBookFileNameWithNameStyle(item.BookName, item.BookId, makeConfig.NameStyle);
                bool isThisBookExist = true;
                string description = string.Empty;
                if (makeConfig.MakeAPK)
                {
                    if (!outputFileList.Contains(bookNameinFile + ".apk"))
                    {
                        isThisBookExist = false;
                        description += "APK:no,";
                    }
                }
                if (makeConfig.MakeEPUB)
                {
                    if (!outputFileList.Contains(bookNameinFile + ".epub"))
                    {
                        isThisBookExist = false;
                        description += "EPUB:no,";
                    }
                }
                if (makeConfig.OutputCover)
                {
                    if (!outputFileList.Contains(bookNameinFile + ".jpg"))
                    {
                        isThisBookExist = false;
                        description += "封面:no,";
                    }
                }
                if (makeConfig.OutputCoverPreview)
                {
                    if (!outputFileList.Contains(bookNameinFile + "_Mini.jpg"))
                    {
                        isThisBookExist = false;
                        description += "封面缩略图:no,";
                    }
                }
                // isThisBookExist and description are declared inside the loop, so each queued
                // update sees its own book's values. For example, with APK and EPUB enabled and
                // only the .apk present, the item is checked and its status becomes "EPUB:no". The
                // Substring drops the trailing comma.
                lvBooks.BeginInvoke(new Action<ListView, ListViewItem>((ListView lv, ListViewItem itm) =>
                {
                    itm.Checked = !isThisBookExist;
                    itm.SubItems[4].Text = isThisBookExist ? string.Empty : description.Substring(0, description.Length - 1);
                }), lvBooks, item);
                idx++;
                // The loop body runs only when the source has items, so totalBook is never zero
                // here.
                int percent = (int)(idx * 100f / totalBook);
                ShowMessage(notification, percent + "%");
            }
            // Queued after all the per-item updates, so the repaint and the recount of checked
            // books see the final check states.
            lvBooks.BeginInvoke(new Action<ListView>(lv =>
            {
                lv.Invalidate();
                lvBooks_ItemChecked(null, null);
            }), lvBooks);
        }

        /// <summary>
        /// Every log line goes both to OnShowMessage subscribers and to the message text box.
        /// </summary>
        private void ShowMessage(string message, params object[] args)
        {
            // The message is passed through string.Format only with args, so a finished text such
            // as a book name may hold braces.
            if (args.Length > 0) message = string.Format(message, args);
            if (OnShowMessage != null)
                OnShowMessage(message);
            // The timestamp comes first and the text follows after a tab. The line ends in CRLF so
            // each message sits on its own line in the multi-line box.
            message = string.Format("{1}\t{0}\r\n", message, DateTime.Now);
            txtMessage.AppendTextToTextBox(message, true);
        }

        /// <summary>
        /// 更新制作几本电子书所用的时间
        /// </summary>
        private void UpdateMakingProgress(long? milliseconds, int _finishedBookCount, int _totalBookCount)
        {
            // Called from OnFinishBookMake callbacks on worker threads. The lock keeps the time
            // list and the average consistent when two books finish together. A total of zero
            // skips everything.
            lock (_makeBookUsedTimeList)
            {
                if (_totalBookCount > 0)
                {
                    // Clamping keeps the percentage and the remaining count from passing 100% and
                    // zero.
                    if (_finishedBookCount > _totalBookCount)
                        _finishedBookCount = _totalBookCount;
                    int allPercent = (int)(_finishedBookCount * 100f / _totalBookCount);
                    string infomation = string.Empty;
                    if (milliseconds != null)
                        _makeBookUsedTimeList.Add(milliseconds.Value);
                    if (_makeBookUsedTimeList.Count > 0)
                    {
                        long totalUsedTime = 0;
                        _makeBookUsedTimeList.ForEach(mis => totalUsedTime += mis);
                        // For example, times of 4000 and 6000 ms average to 5000. With 2 of 10
                        // books finished, the estimate is 5000 * 8 = 40000 ms and allPercent is
                        // 20.
                        long avgMis = (long)(totalUsedTime / (double)_makeBookUsedTimeList.Count);
                        long estimatedMis = avgMis * (_totalBookCount - _finishedBookCount);
                        // Below 100% the second figure is the estimated remaining time. At 100% it
                        // is the real elapsed time since _startTime.
                        if (allPercent < 100)
                        {
                            infomation = string.Format("平均每本用时：{0} 预计剩余时间：{1}",
                                Com.PriveFen.Common.DateTimeTool.MillisecondsToDateString(avgMis, Com.PriveFen.Common.DateStringExactTo.精确到秒),
                                Com.PriveFen.Common.DateTimeTool.MillisecondsToDateString(estimatedMis, Com.PriveFen.Common.DateStringExactTo.精确到秒));
                        }
                        else
                        {
                            DateTime now = DateTime.Now;
                            TimeSpan totalUsedTimep = now.Subtract(_startTime.Value);
                            infomation = string.Format("平均每本用时：{0} 总计用时：{1}",
                                Com.PriveFen.Common.DateTimeTool.MillisecondsToDateString(avgMis, Com.PriveFen.Common.DateStringExactTo.精确到秒),
                                Com.PriveFen.Common.DateTimeTool.TimeSpanToDateString(totalUsedTimep, Com.PriveFen.Common.DateStringExactTo.精确到秒));
                        }
                    }
                    // The progress panel was hidden when the batch started and is shown again on
                    // the first report. The caption puts the percentage first, for example "20%
                    // (...)".
                    panMain_BookList_BottomProgress.BeginInvoke(new Action<ProgressPanel, float, string>((ProgressPanel panProgress, float value, string message) =>
                    {
                        if (!panProgress.Visible)
                            panProgress.Visible = true;
                        panProgress.SetProgressInfo(value, message);
                    }), panMain_BookList_BottomProgress, (float)allPercent, string.Format("{1}% ({0})", infomation, allPercent));
                }
            }
        }

        #region 事件
        private void FrmBatchMakeBook_Load(object sender, EventArgs e)
        {
            try
            {
                LoadMakeBookConfig();
            }
            catch (Exception ex)
            {
                FormCommon.Error(ex.Message);
            }
        }

        private void txtBookFileDir_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The load button is enabled only while the text names an existing directory, and
                // it updates on every keystroke.
                btnLoadBooks.Enabled = !string.IsNullOrEmpty(txtBookFileDir.Text) && Directory.Exists(txtBookFileDir.Text);
            }
            catch (Exception ex)
            {
                FormCommon.Error(ex.Message);
            }
        }

        private void btnChooseFolder_Click(object sender, EventArgs e)
        {
            try
            {
                TextBox txt = null;
                // The three select buttons share this handler, and the sender decides which text
                // box gets the chosen folder. Any other sender does nothing.
                if (sender == btnSelectDir) txt = txtBookFileDir;
                if (sender == btnSelectOutDir) txt = txtBookOutDir;
                if (sender == btnSelectTempDir) txt = txtTempDir;
                if (txt == null)
                    return;
                FolderBrowserDialog folderDialog = new FolderBrowserDialog();
                // The dialog opens at the current path. Cancelling leaves the text box unchanged.
                folderDialog.SelectedPath = txt.Text;
                if (folderDialog.ShowDialog() == DialogResult.OK)
                {
                    txt.Text = folderDialog.SelectedPath;
                }
            }
            catch (Exception ex)
            {
                FormCommon.Error(ex.Message);
            }
        }

        private void btnBatchMakeBook_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> bookProjectList = GetCheckedBookProjectList();
                int totalBookCount = bookProjectList.Count;
                // The start time is recorded before the empty check. The exception thrown for an
                // empty selection is shown as an error by the catch below.
                _startTime = DateTime.Now;
                if (bookProjectList.Count == 0)
                    throw new Exception("请先从左侧列表中选择要生成的电子书！");
                int currentCount = 0;
                int finishedCount = 0;
                MakeBookConfig config = GetMakeBookConfig();
                // The form's settings are saved before the build starts, so they persist whether
                // or not the batch succeeds.
                MakeBookConfig.SaveConfig(config, "");//保存配置
                EBookBatchMaker bacthMake = new EBookBatchMaker(bookProjectList, config);
                // All handlers are attached before StartThread, so no event from the batch is
                // missed.
                bacthMake.OnBookAction += new Action<Book, string>(bacthMake_OnBookAction);
                bacthMake.OnBookProgressChanged += new Action<Book, int>((book, percent) =>
                {
                    UpdateMakeBookState(book, string.Format("生成进度：{0}%", percent));
                });
                bacthMake.OnStartMakeBook += new Action<Book>(book =>
                {
                    UpdateMakeBookState(book, "正在生成");
                    // currentCount and finishedCount are locals shared by all callbacks of this
                    // batch, which run on several worker threads, so they are counted atomically.
                    string msg = string.Format("正在生成第{0}本，共{1}本。", Interlocked.Increment(ref currentCount), totalBookCount);
                    if (OnShowProgress != null)
                        OnShowProgress(msg);
                });
                // The finished count comes from the atomic increment and is passed on, so each
                // call to UpdateMakingProgress gets a distinct count, such as 1, 2, 3.
                bacthMake.OnFinishBookMake += new Action<Book, string, long?>((bk, msg, milliseconds) =>
                {
                    int finished = Interlocked.Increment(ref finishedCount);
                    UpdateMakeBookState(bk, msg);
                    UpdateMakingProgress(milliseconds, finished, totalBookCount);
                });
                bacthMake.OnBatchMakeAction += new Action<string>(msg => ShowMessage(msg));
                // This is the only place that re-enables the settings, list and build panels after
                // a batch, so they stay disabled until every book is done.
                bacthMake.OnAllBookFinished += new Action(() =>
                {
                    ShowMessage("批量生成完成！（成功：{0} 失败：{1}）", bacthMake.SuccessedCount, bacthMake.FailedCount);
                    if (OnShowProgress != null)
                        OnShowProgress(string.Empty);
                    panTop.SetControlEnabled(true);
                    panMain_BookList.SetControlEnabled(true);
                    panMain_RightControls_MakeConfig.SetControlEnabled(true);
                });
                // The panels are locked before the worker starts, so the user cannot change the
                // list or the settings during a build.
                panTop.SetControlEnabled(false);
                panMain_BookList.SetControlEnabled(false);
                panMain_RightControls_MakeConfig.SetControlEnabled(false);
                panMain_BookList_BottomProgress.SetControlVisable(false);
                //启动处理线程
                bacthMake.StartThread();
            }
            catch (Exception ex)
            {
                FormCommon.Error(ex.Message);
            }
        }

        private void btnLoadBooks_Click(object sender, EventArgs e)
        {
            try
            {
                // A missing directory makes the click do nothing. The refresh menu item relies on
                // this too.
                if (Directory.Exists(txtBookFileDir.Text))
                {
                    panMain_BookList.SetControlEnabled(false);
                    btnLoadBooks.SetControlEnabled(false);
                    MakeBookConfig config = GetMakeBookConfig();
                    // Loading runs on a pool thread through the delegate's BeginInvoke. The
                    // callback reports a failed load and re-enables the controls when it ends.
                    Action<string, MakeBookConfig> dlg = new Action<string, MakeBookConfig>(LoadBooksFromDir);
                    dlg.BeginInvoke(txtBookFileDir.Text, config, result =>
                    {
                        try
                        {
                            dlg.EndInvoke(result);
                        }
                        catch (Exception ex)
                        {
                            FormCommon.Error(ex.Message);
                        }
                        btnLoadBooks.SetControlEnabled(true);
                        panMain_BookList.SetControlEnabled(true);
                    }, dlg);
                }
            }
            catch (Exception ex)
            {
                FormCommon.Error(ex.Message);
            }
        }

        /// <summary>
        /// An empty output path does nothing. A missing one is created only if the user agrees.
        /// </summary>
        private void btnOpenDir_Click(object sender, EventArgs e)
        {
            try
            {
                string dir = txtBookOutDir.Text;
                if (string.IsNullOrEmpty(dir))
                    return;
                if (!Directory.Exists(dir))
                {
                    if (FormCommon.Ask(string.Format("目录“{0}”不存在，要创建吗？", dir), "创建目录") == DialogResult.Yes)
                    {
                        Directory.CreateDirectory(dir);
                    }
                    else
                        return;
                }
                // The path is quoted so that Explorer receives a directory with spaces as a single
                // argument.
                System.Diagnostics.Process.Start("explorer.exe", "\"" + txtBookOutDir.Text + "\"");
            }
            catch (Exception ex)
            {
                FormCommon.Error(ex.Message);
            }
        }

        /// <summary>
        /// Clears the temp directory on a pool thread by deleting it with all its contents and
        /// recreating it empty, so the path still exists afterwards.
        /// </summary>
        private void btnClearTemp_Click(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(txtTempDir.Text) && Directory.Exists(txtTempDir.Text))
                {
                    btnClearTemp.SetControlEnabled(false);
                    Action<string> d = new Action<string>(dir =>
                    {
                        if (OnShowProgress != null)
                            OnShowProgress("正在清理缓存目录！");
                        Directory.Delete(dir, true);
                        Directory.CreateDirectory(dir);
                    });
                    d.BeginInvoke(txtTempDir.Text, result =>
                    {
                        // Only after the clear finishes is the button re-enabled; a failed clear is
                        // reported instead of the success text.
                        if (result.IsCompleted)
                        {
                            try
                            {
                                d.EndInvoke(result);
                                if (OnShowProgress != null)
                                    OnShowProgress("缓存目录清理完毕！");
                            }
                            catch (Exception ex)
                            {
                                FormCommon.Error(ex.Message, "清空缓存");
                            }
                            btnClearTemp.SetControlEnabled(true);
                        }
                    }, d);
                }
            }
            catch (Exception ex)
            {
                FormCommon.Error(ex.Message);
            }
        }

        /// <summary>
        /// Building stays possible only while at least one of APK or EPUB is chosen. The cover
        /// options alone do not enable it.
        /// </summary>
        private void ckbMakeApk_Epub_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                btnBatchMakeBook.Enabled = ckbMakeAPK.Checked || ckbMakeEPUB.Checked;
            }
            catch (Exception ex)
            {
                FormCommon.Error(ex.Message);
            }
        }

        private void ckbShowSettingPanel_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                panTop.Visible = ckbShowSettingPanel.Checked;
            }
            catch (Exception ex)
            {
                FormCommon.Error(ex.Message);
            }
        }

        private void ckbShowMessagePanel_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                panBottom.Visible = ckbShowMessagePanel.Checked;
            }
            catch (Exception ex)
            {
                FormCommon.Error(ex.Message);
            }
        }

        /// <summary>
        /// A double click opens the same edit action as the context menu, including its need for a
        /// selected book.
        /// </summary>
        private void lvBooks_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                编辑电子书EToolStripMenuItem_Click(null, null);
            }
            catch (Exception ex)
            {
                FormCommon.Error(ex.Message);
            }
        }

        /// <summary>
        /// The sender and arguments are not used, so other handlers call this with nulls to refresh
        /// the "selected N books" message.
        /// </summary>
        private void lvBooks_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            try
            {
                ShowMessage("已选择{0}本电子书", GetCheckedBookProjectList().Count);
            }
            catch (Exception ex)
            {
                FormCommon.Error(ex.Message);
            }
        }

        /// <summary>
        /// The view asks for each visible row by index, and the row is served straight from the
        /// cached source. With an empty source no item is given.
        /// </summary>
        private void lvBooks_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            try
            {
                if (CurrentCacheItemsSource == null || CurrentCacheItemsSource.Count == 0)
                {
                    return;
                }
                e.Item = CurrentCacheItemsSource[e.ItemIndex];
            }
            catch (Exception ex)
            {
                FormCommon.Error(ex.Message);
            }
        }

        private void lvBooks_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // A click within 16 pixels of the row's left edge, where the check box is drawn,
                // toggles the item's check state by hand. Every click, on a row or not, recounts
                // the checked books.
                ListView lv = sender as ListView;
                ListViewItem item = lv.GetItemAt(e.X, e.Y);
                if (item != null)
                {
                    if (e.X < item.Bounds.Left + 16)
                    {
                        item.Checked = !item.Checked;
                        lv.Invalidate(item.Bounds);
                    }
                }
                lvBooks_ItemChecked(null, null);
            }
            catch (Exception ex)
            {
                FormCommon.Error(ex.Message);
            }
        }

        /// <summary>
        /// Repaints the clicked row and recounts, so the shown check state and the count follow any
        /// change made by the click.
        /// </summary>
        private void lvBooks_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                ListView lv = sender as ListView;
                ListViewItem item = lv.GetItemAt(e.X, e.Y);
                if (item != null)
                    lv.Invalidate(item.Bounds);
                lvBooks_ItemChecked(null, null);
            }
            catch (Exception ex)
            {
                FormCommon.Error(ex.Message);
            }
        }

        private void cmsBookList_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Edit is enabled only when exactly one selected row has an existing file. Delete
                // is enabled for one or more.
                List<string> selectedBookList = GetSelectedBookProjectList();
                编辑电子书EToolStripMenuItem.Enabled = selectedBookList.Count == 1;
                删除电子书DToolStripMenuItem.Enabled = selectedBookList.Count > 0;
            }
            catch (Exception ex)
            {
                FormCommon.Error(ex.Message);
            }
        }

        private void 编辑电子书EToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> selectedBookList = GetSelectedBookProjectList();
                // Only the first selected project is opened, and only when some subscriber handles
                // BeginEditBook.
                if (selectedBookList.Count > 0 && BeginEditBook != null)
                {
                    var book = BookTool.OpenProject(selectedBookList[0]);
                    BeginEditBook(book);
                }
            }
            catch (Exception ex)
            {
                FormCommon.Error(ex.Message);
            }
        }

        private void 选择未生成过的NToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The config is read on the UI thread because it uses the form's controls. The
                // check itself then runs on a pool thread, and the list and load button are
                // re-enabled when it ends.
                MakeBookConfig config = GetMakeBookConfig();
                Action<MakeBookConfig> dlg = new Action<MakeBookConfig>(SelectNotMakedBookItems);
                panMain_BookList.SetControlEnabled(false);
                btnLoadBooks.SetControlEnabled(false);
                dlg.BeginInvoke(config, result =>
                {
                    btnLoadBooks.SetControlEnabled(true);
                    panMain_BookList.SetControlEnabled(true);
                }, dlg);
            }
            catch (Exception ex)
            {
                FormCommon.Error(ex.Message);
            }
        }

        private void 全选AToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // These three menu handlers change check state on the data source, so rows that
                // are not on screen change too. The view is then repainted and the count
                // refreshed.
                foreach (ListViewItem item in CurrentCacheItemsSource)
                {
                    item.Checked = true;
                }
                lvBooks.Invalidate();
                lvBooks_ItemChecked(null, null);
            }
            catch (Exception ex)
            {
                FormCommon.Error(ex.Message);
            }
        }

        private void 取消全选NToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (ListViewItem item in CurrentCacheItemsSource)
                {
                    item.Checked = false;
                }
                lvBooks.Invalidate();
                lvBooks_ItemChecked(null, null);
            }
            catch (Exception ex)
            {
                FormCommon.Error(ex.Message);
            }
        }

        private void 反向选择RToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (ListViewItem item in CurrentCacheItemsSource)
                {
                    item.Checked = !item.Checked;
                }
                lvBooks.Invalidate();
                lvBooks_ItemChecked(null, null);
            }
            catch (Exception ex)
            {
                FormCommon.Error(ex.Message);
            }
        }

        private void 删除电子书DToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> selectedBookList = GetSelectedBookProjectList();
                // The count in the question includes only selected rows whose files still exist.
                if (FormCommon.Ask(string.Format("确定要删除选定的{0}本电子书吗？", selectedBookList.Count), "删除确认") == DialogResult.Yes)
                {
                    foreach (string file in selectedBookList)
                    {
                        File.Delete(file);
                    }
                    // After deleting, the list is reloaded from the directory so the deleted
                    // projects drop out of the source.
                    刷新列表RToolStripMenuItem_Click(null, null);
                }
            }
            catch (Exception ex)
            {
                FormCommon.Error(ex.Message);
            }
        }

        private void 刷新列表RToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // A refresh reloads from the directory now in the text box, through the load
                // button's handler and its directory check.
                btnLoadBooks_Click(null, null);
            }
            catch (Exception ex)
            {
                FormCommon.Error(ex.Message);
            }
        }
        #endregion
    }
}
