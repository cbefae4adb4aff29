using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace Com.PriveFen.Winform
{
    /// <summary>
    /// 捕获程序中未处理的异常：写入日志，并询问是否退出
    /// </summary>
    public class UnknownExceptionCather
    {
        /// <summary>
        /// 发生异常时的处理方式
        /// </summary>
        public enum ExceptionHappenActionType
        {
            /// <summary>
            /// 显示异常并询问是否退出程序
            /// </summary>
            AskIfExit
        }

        /// <summary>
        /// 是否把异常写入程序目录下的日志文件
        /// </summary>
        public bool WriteErrorLog { get; set; }

        /// <summary>
        /// 发生异常时的处理方式
        /// </summary>
        public ExceptionHappenActionType ActionType { get; set; }

        /// <summary>
        /// 日志文件路径
        /// </summary>
        public static string LogFilePath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ErrorLog.txt"); }
        }

        /// <summary>
        /// 处理界面线程的异常
        /// </summary>
        public void AppThreadException(object sender, ThreadExceptionEventArgs e)
        {
            HandleException(e.Exception);
        }

        /// <summary>
        /// 处理其他线程的异常
        /// </summary>
        public void AppUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            HandleException(e.ExceptionObject as Exception ?? new Exception(Convert.ToString(e.ExceptionObject)));
        }

        private void HandleException(Exception ex)
        {
            if (WriteErrorLog)
            {
                try
                {
                    File.AppendAllText(LogFilePath, string.Format("{0}\r\n{1}\r\n\r\n", DateTime.Now, ex));
                }
                catch { }
            }
            if (ActionType == ExceptionHappenActionType.AskIfExit)
            {
                string msg = string.Format("程序发生了未处理的异常：\r\n\r\n{0}\r\n\r\n要退出程序吗？", ex.Message);
                if (FormCommon.Ask(msg, "程序异常") == DialogResult.Yes)
                    Environment.Exit(1);
            }
        }
    }
}
