using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>
    /// Shows a program form on a UI thread of its own; the test thread runs steps on that thread,
    /// calls private handlers the way their controls do, and waits while the form's own message
    /// loop goes on.
    /// </summary>
    internal sealed class UiHelper<T> : IDisposable where T : Form
    {
        private readonly Thread _ui;
        private T _form;

        public UiHelper(Func<T> create)
        {
            ManualResetEvent shown = new ManualResetEvent(false);
            _ui = new Thread(() =>
            {
                _form = create();
                _form.Shown += (s, e) => shown.Set();
                Application.Run(_form);
            });
            _ui.SetApartmentState(ApartmentState.STA);
            _ui.Start();
            if (!shown.WaitOne(30000)) throw new Exception("the form was not shown");
        }

        /// <summary>
        /// Runs a step on the form's UI thread.
        /// </summary>
        public void Do(Action<T> step)
        {
            Exception error = null;
            _form.Invoke(new Action(() =>
            {
                try { step(_form); }
                catch (Exception ex) { error = ex; }
            }));
            if (error != null) throw new Exception(error.Message, error);
        }

        /// <summary>
        /// Waits on the test thread until the condition, checked on the UI thread, holds.
        /// </summary>
        public bool WaitFor(Func<T, bool> condition, int seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (DateTime.Now < end)
            {
                bool done = false;
                Do(f => done = condition(f));
                if (done) return true;
                Thread.Sleep(50);
            }
            return false;
        }

        public void Dispose()
        {
            // A window that asks to save on closing is told not to.
            Do(f =>
            {
                UiHelper.AnswerNextMessageBox(DialogResult.No);
                f.Close();
            });
            if (!_ui.Join(30000)) throw new Exception("the form did not close");
        }
    }

    internal static class UiHelper
    {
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
        /// The title of the last box answered.
        /// </summary>
        public static string LastAnswered;

        /// <summary>
        /// Answers the next message box (or, with kind "DialogForm", file dialog) that opens on this
        /// UI thread, or the next count boxes one after another.
        /// </summary>
        public static void AnswerNextMessageBox(DialogResult answer, string kind = "MessageBox", int count = 1)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            Form answered = null;
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains(kind) && f != answered);
                if (box == null) return;
                if (--count == 0) timer.Stop();
                answered = box;
                LastAnswered = box.Text;
                // Setting the result closes the modal box with that answer.
                box.DialogResult = answer;
            };
            timer.Start();
        }
    }
}
