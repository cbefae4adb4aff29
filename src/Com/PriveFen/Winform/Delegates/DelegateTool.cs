using System;
using System.Windows.Forms;

namespace Com.PriveFen.Winform.Delegates
{
    /// <summary>
    /// 从其他线程安全地操作控件：需要时在控件自己的线程上执行
    /// </summary>
    public static class DelegateTool
    {
        /// <summary>
        /// 在控件的线程上执行操作；控件还没有句柄（如隐藏的面板里的文本框）时，通过已有句柄的上级控件转到界面线程
        /// </summary>
        private static void Run(Control control, Action action)
        {
            Control owner = control;
            while (!owner.IsHandleCreated && owner.Parent != null)
                owner = owner.Parent;
            if (owner.InvokeRequired)
                owner.Invoke(action);
            else
                action();
        }

        public static void SetControlText(this Control control, string text)
        {
            Run(control, () => control.Text = text);
        }

        public static void SetControlVisable(this Control control, bool visible)
        {
            Run(control, () => control.Visible = visible);
        }

        public static void SetControlEnabled(this Control control, bool enabled)
        {
            Run(control, () => control.Enabled = enabled);
        }

        public static void SetProgressBarValue(this ProgressBar progressBar, int value)
        {
            Run(progressBar, () => progressBar.Value = Math.Max(progressBar.Minimum, Math.Min(progressBar.Maximum, value)));
        }

        /// <summary>
        /// 向文本框追加文字
        /// </summary>
        /// <param name="scrollToEnd">是否滚动到末尾</param>
        public static void AppendTextToTextBox(this TextBox textBox, string text, bool scrollToEnd)
        {
            Run(textBox, () =>
            {
                textBox.AppendText(text);
                if (scrollToEnd)
                {
                    textBox.SelectionStart = textBox.TextLength;
                    textBox.ScrollToCaret();
                }
            });
        }

        /// <summary>
        /// 向列表添加项
        /// </summary>
        /// <param name="clearFirst">是否先清空列表</param>
        public static void AddItemsToListView(this ListView listView, bool clearFirst, params ListViewItem[] items)
        {
            Run(listView, () =>
            {
                listView.BeginUpdate();
                if (clearFirst)
                    listView.Items.Clear();
                listView.Items.AddRange(items);
                listView.EndUpdate();
            });
        }
    }
}
