using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>
    /// Runs program forms on a UI thread of their own, calls their private handlers the way their
    /// controls do, and answers the message boxes they ask.
    /// </summary>
    internal static class UiHelper
    {
        /// <summary>
        /// Shows the form on a new UI thread, runs the body there once it is shown, then closes it.
        /// </summary>
        public static void Run<T>(Func<T> create, Action<T> body) where T : Form
        {
            Exception error = null;
            Thread ui = new Thread(() =>
            {
                T form = create();
                form.Shown += (s, e) =>
                {
                    try { body(form); }
                    catch (Exception ex) { error = ex; }
                    finally
                    {
                        // A window that asks to save on closing is told not to.
                        AnswerNextMessageBox(DialogResult.No);
                        form.Close();
                    }
                };
                Application.Run(form);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            Assert(ui.Join(120000), "the UI thread did not finish");
            if (error != null)
                throw new Exception(error.Message, error);
        }

        private static void Assert(bool condition, string message)
        {
            if (!condition) throw new Exception(message);
        }

        public static object Call(object target, string method, params object[] args)
        {
            MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException ex) { throw ex.InnerException; }
        }

        public static T Field<T>(object target, string name)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return (T)f.GetValue(target);
            }
            throw new MissingFieldException(target.GetType().Name, name);
        }

        public static void Click(object target, string handler)
        {
            Call(target, handler, null, EventArgs.Empty);
        }

        /// <summary>
        /// Clicks the given button of the next message box that opens on this UI thread.
        /// </summary>
        public static void AnswerNextMessageBox(DialogResult answer)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox"));
                if (box == null) return;
                timer.Stop();
                // Setting the result closes the modal box with that answer.
                box.DialogResult = answer;
            };
            timer.Start();
        }

        /// <summary>
        /// Pumps the UI thread's messages until the condition holds or the time runs out.
        /// </summary>
        public static bool WaitFor(Func<bool> condition, int seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end) return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }
    }
}
