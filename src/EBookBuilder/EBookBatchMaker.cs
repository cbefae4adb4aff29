/*
 * Builds books in parallel from a shared list of project files. StartThread launches up to
 * Config.MaxThreadCount background workers. Each worker takes the first remaining path under a
 * lock, opens the project and passes it to MakeBook, repeating until the list is empty. MakeBook
 * writes the formats and cover images enabled in the config, and it reports messages, weighted
 * progress and the final result through events raised on the calling thread. A shared thread
 * counter lets the last worker to exit raise OnAllBookFinished.
 */
using System;
using System.Collections.Generic;

namespace EBookBuilder
{
    /// <summary>
    /// 电子书批量生成器
    /// </summary>
    public class EBookBatchMaker
    {
        #region 电子书操作事件（成功。失败。。。）

        public event Action<Book, string> OnBookAction;
        public event Action<Book, int> OnBookProgressChanged;//电子书生成进度发生改变
        public event Action<Book> OnStartMakeBook;
        public event Action<Book, string, long?> OnFinishBookMake;
        public event Action OnAllBookFinished;
        public event Action<string> OnBatchMakeAction;//生成电子书批量过程中发生的事件

        #endregion

        #region 属性

        /// <summary>
        /// The workers consume this list by removing each path as they take it, so the caller's
        /// list is emptied during a batch.
        /// </summary>
        public List<string> BookProjectFileList { get; set; }

        public MakeBookConfig Config { get; set; }

        /// <summary>
        /// Counts successful outputs, not books: each APK, EPUB, cover and preview adds one, so a
        /// single book can add up to four.
        /// </summary>
        public int SuccessedCount { get; private set; }

        /// <summary>
        /// Only a failed APK or EPUB build adds to this; an exception caught in MakeBook adds
        /// nothing.
        /// </summary>
        public int FailedCount { get; private set; }

        #endregion

        /// <summary>
        /// Number of workers still running, raised in StartThread and lowered by each worker as it
        /// exits.
        /// </summary>
        private int _currentThreadCount=0;  

        public EBookBatchMaker() { }

        public EBookBatchMaker(List<string> projectList,MakeBookConfig cfg)
        {
            this.BookProjectFileList = projectList;
            this.Config = cfg;
        }

        //批量生成过程
        private void RunBatchMake()
        {
           
            ShowMessage("线程“{0}”已启动",System.Threading.Thread.CurrentThread.Name);
            int runningThreadCount;
            while (true)
            {
                string bookProject = string.Empty;

                //多个线程只能有一个线程执行
                lock (this)
                {
                    // The check and the removal happen under one lock, so two workers never take
                    // the same path.
                    if (this.BookProjectFileList.Count > 0)
                    {
                        bookProject = this.BookProjectFileList[0];
                        this.BookProjectFileList.RemoveAt(0);//从列表中删除这个项目文件，表示正在处理
                    }
                    else
                    {
                        bookProject = string.Empty;
                    }
                }

                if (string.IsNullOrEmpty(bookProject))//表示没有需要处理的项目文件
                {
                    // The value after the decrement tells this worker whether it is the last one
                    // out.
                    runningThreadCount = System.Threading.Interlocked.Decrement(ref _currentThreadCount);
                    break;
                }

                // A failure in one project is only reported, and the worker moves on to the next
                // path.
                try
                {
                    Book book = BookTool.OpenProject(bookProject);
                    MakeBook(book, this.Config);

                }
                catch (Exception ex)
                {
                    ShowMessage("制作电子书“{0}”时出现异常：{1}", bookProject, ex.Message);
                }
            }// while(true)
            ShowMessage("线程“{0}”正在退出", System.Threading.Thread.CurrentThread.Name);

            //判断是不是所有线程都处理完成了
            if (runningThreadCount < 1)
            {
                // Reached only by the last worker to leave, so the event is raised once.
                if (this.OnAllBookFinished != null)
                {
                    OnAllBookFinished.Invoke();
                }
            }
        
        }

        /// <summary>
        /// 生成一本电子书
        /// </summary>
        public void MakeBook(Book book, MakeBookConfig config)
        {
            if (this.OnStartMakeBook != null) OnStartMakeBook(book);

            string resultMessage = string.Empty;
            bool isSuccess = false;
            System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
            sw.Start();
            try
            {
                book.TempDir = config.TempFilesDir;
                book.BookFileOutputDir = config.BookOutputDir;

                #region 进度初始化
                //进度
                int totalPercent = 0;
                // Each enabled output gets a weight: APK 200, EPUB 100, cover 50 and preview 50.
                // With only APK and EPUB enabled, the total is 300.
                if (config.MakeAPK) totalPercent += 200;
                if (config.MakeEPUB) totalPercent += 100;
                if (config.OutputCover) totalPercent += 50;
                if (config.OutputCoverPreview) totalPercent += 50;

                int finishedPercent = 0;
                int tempPercent = 0;
                #endregion

                #region 生成文件
                if (config.MakeAPK)
                {
                    //生成Android App格式
                    APK.ApkBook apkBook = new APK.ApkBook(book);
                    apkBook.NameStyle = config.NameStyle;
                    // APK percentages are doubled to fill its weight of 200: an APK report of 50
                    // gives tempPercent 100, shown as 100 of 300, or 33%.
                    apkBook.ProgressPercentChanged += percent =>
                    {
                        //进度换算
                        tempPercent = percent * 2;

                        ShowBookProgress(book, finishedPercent + tempPercent, totalPercent);
                    };
                    apkBook.BookAction += msg => ShowBookMessage(book, string.Format("APK -> {0}", msg));
                    string message = string.Empty;
                    isSuccess = apkBook.MakeBook(out message);
                    ShowBookMessage(book, isSuccess ? "【APK成功】" : ("【APK失败】" + message));
                    resultMessage += string.Format("APK:{0} ", isSuccess ? "成功" : "失败");
                    // All workers share these counters, so they change only under the same lock
                    // that guards the project list.
                    lock (this)
                    {
                        SuccessedCount += (isSuccess ? 1 : 0);
                        FailedCount += (isSuccess ? 0 : 1);
                    }

                    // tempPercent holds the last share this stage reported. Adding it makes
                    // finishedPercent the base for the next stage, which starts from zero.
                    finishedPercent += tempPercent;
                    tempPercent = 0;
                    apkBook.Dispose();
                }

                if (config.MakeEPUB)
                {
                    //生成EPUB
                    EPUB.EpubBook epubBook = new EPUB.EpubBook(book);
                    epubBook.NameStyle = config.NameStyle;
                    epubBook.ProgressPercentChanged += percent =>
                    {
                        tempPercent = percent;

                        // EPUB percentages count one to one: a report of 40 after an APK gives 200
                        // + 40 = 240 of 300, or 80%.
                        ShowBookProgress(book, finishedPercent + tempPercent, totalPercent);
                    };
                    epubBook.BookAction += msg => ShowBookMessage(book, string.Format("EPUB -> {0}", msg));
                    string message = string.Empty;
                    isSuccess = epubBook.MakeBook(out message);
                    ShowBookMessage(book, isSuccess ? "【EPUB成功】" : ("【EPUB失败】" + message));
                    resultMessage += string.Format("EPUB:{0} ", isSuccess ? "成功" : "失败");
                    lock (this)
                    {
                        SuccessedCount += (isSuccess ? 1 : 0);
                        FailedCount += (isSuccess ? 0 : 1);
                    }

                    finishedPercent += tempPercent;
                    tempPercent = 0;
                    epubBook.Dispose();
                }

                #endregion

                string filePath = string.Empty;
                if (config.OutputCover)
                {
                    // The cover is saved next to the book files as a JPEG named by the book's name
                    // style; the preview below adds '_Mini' to that name.
                    filePath = string.Format("{0}\\{1}.jpg",
                        book.BookFileOutputDir,
                        book.GetBookFileNameWithNameStyle(config.NameStyle));
                    ImageTool.SaveImageToFile(book.CoverImage, filePath, System.Drawing.Imaging.ImageFormat.Jpeg);
                    ShowBookMessage(book, "封面导出成功！");
                    lock (this) SuccessedCount += 1;

                    // tempPercent was reset after the last format, so the cover and the preview
                    // each add 50 on top of finishedPercent.
                    tempPercent += 50;
                    ShowBookProgress(book, finishedPercent + tempPercent, totalPercent);
                }
                if (config.OutputCoverPreview)
                {
                    filePath = string.Format("{0}\\{1}_Mini.jpg",
                        book.BookFileOutputDir,
                        book.GetBookFileNameWithNameStyle(config.NameStyle));
                    // The 100x120 preview is disposed once it is saved, and the original cover is
                    // left with the book.
                    using (System.Drawing.Image preview = ImageTool.ResizeImage(book.CoverImage, new System.Drawing.Size(100, 120)))
                        ImageTool.SaveImageToFile(
                            preview, 
                            filePath, 
                            System.Drawing.Imaging.ImageFormat.Jpeg);
                    ShowBookMessage(book, "缩略图导出成功！");
                    lock (this) SuccessedCount += 1;

                    tempPercent += 50;
                    ShowBookProgress(book, finishedPercent + tempPercent, totalPercent);

                }
            // Reaching this line means nothing threw; the outcome of each format stays in
            // resultMessage and in the counters.
            isSuccess = true;
            }
            catch(Exception ex)
            {
                resultMessage += string.Format("ERROR:{0}", ex.Message);
                isSuccess = false;
            }

            finally
            {
                sw.Stop();
            }

            //通知结果
            if (this.OnFinishBookMake != null)
            {
                // Elapsed milliseconds are passed only on success; a failed build reports null
                // instead.
                if (isSuccess)
                {

                    this.OnFinishBookMake(book, resultMessage,
                    sw.ElapsedMilliseconds);
                }
                else
                {
                    this.OnFinishBookMake(book, resultMessage,
                        null);
                }
            }
        }

        #region 显示消息，显示进度

        /// <summary>
        /// 显示消息
        /// </summary>
        /// <param name="message">消息内容</param>
        /// <param name="args">参数列表</param>
        private void ShowMessage(string message, params object[] args)
        {
            message = string.Format(message, args);
            // Each batch message becomes the time, a tab and the text, ending in CRLF.
            message = string.Format("{1}\t{0}\r\n", message, DateTime.Now);
            if (this.OnBatchMakeAction != null)
                OnBatchMakeAction.Invoke(message);
        }

        /// <summary>
        /// 显示电子书操作消息
        /// </summary>
        /// <param name="book">电子书</param>
        /// <param name="message">消息内容</param>
        private void ShowBookMessage(Book book, string message)
        {
            if (this.OnBookAction != null)
            {
                this.OnBookAction(book, message);
            }
        }

        /// <summary>
        /// 显示电子书操作进度
        /// </summary>
        /// <param name="book">电子书</param>
        /// <param name="percent">已完成的进度</param>
        /// <param name="totalPercent">要生成的总进度</param>
        private void ShowBookProgress(Book book, int percent, int totalPercent)
        {
            // Clamps percent into the range 0 to totalPercent, and skips reporting entirely when
            // nothing is enabled (a total of 0).
            if (percent < 0) percent = 0;
            if (percent > totalPercent) percent = totalPercent;
            if (totalPercent < percent) totalPercent = percent;
            if (totalPercent <= 0) return;

            //根据所有要操作的进度，计算当前已经做完的整体进度
            int barValue = (int)((float)percent / totalPercent * 100);

            // The bar value is an integer percent, so 150 of 300 gives 50. After each notification
            // the building thread sleeps 100 ms, which slows every stage that reports progress.
            if (this.OnBookProgressChanged != null)
            {
                this.OnBookProgressChanged(book, barValue);
                System.Threading.Thread.Sleep(100);
            }
        }

        #endregion

        //开启线程
        public void StartThread()
        {
            // Starts no more workers than there are projects; with an empty list or a
            // MaxThreadCount of 0 no thread starts and OnAllBookFinished is never raised.
            for (int i = 0; i < Config.MaxThreadCount && i < BookProjectFileList.Count; i++)
            {
                // Counted before it starts, so a worker that finds the list empty at once cannot
                // take the count to zero while others are still starting.
                System.Threading.Interlocked.Increment(ref _currentThreadCount);
                // Workers are named 1, 2 and so on for the log messages, and they are background
                // threads, so they do not keep the process alive.
                new System.Threading.Thread(RunBatchMake) { Name = (i + 1).ToString(), IsBackground = true }.Start();
            }
        }
    }
}
