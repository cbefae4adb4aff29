/*
 * Starts the WinForms application by wiring an UnknownExceptionCather to both unhandled-exception
 * events, then opens FrmMain only if IsAuthorized reports that a fixed cutoff date has not passed,
 * and otherwise shows an alert and exits.
 */
using System;
using System.Windows.Forms;
using Com.PriveFen.Winform;

namespace 小书童
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            var exceptionCatcher = new UnknownExceptionCather();
            exceptionCatcher.WriteErrorLog = true;
            exceptionCatcher.ActionType = UnknownExceptionCather.ExceptionHappenActionType.AskIfExit;
            // This must run before any control is created, or WinForms throws, so that UI-thread
            // exceptions reach the ThreadException handler instead of the default dialog.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            
            //捕获未处理的异常事件处理方法
            Application.ThreadException += exceptionCatcher.AppThreadException; //处理主视窗线程异常
            AppDomain.CurrentDomain.UnhandledException += exceptionCatcher.AppUnhandledException;  //处理主线程之外的线程异常

            if (IsAuthorized())
                Application.Run(new FrmMain(new string[0]));
            else
                FormCommon.Alert("授权已过期！");

        }

        private static bool IsAuthorized()
        {
            DateTime date = new DateTime(2114, 3, 20);
            // The method returns true while local DateTime.Now is at or before the cutoff.
            bool ident = date < DateTime.Now;
            return (!ident);
        }
    }
}
