using System.Drawing;
using System.Windows.Forms;

namespace Com.PriveFen.Winform
{
    /// <summary>
    /// 让无边框窗体可以拖动
    /// </summary>
    public static class MoveableForm
    {
        /// <summary>
        /// 用鼠标左键拖动任一指定控件时移动窗体
        /// </summary>
        /// <param name="form">要移动的窗体</param>
        /// <param name="handles">拖动的控件</param>
        public static void SetFormMoveable(Form form, params Control[] handles)
        {
            foreach (Control handle in handles)
            {
                Point startCursor = Point.Empty;
                Point startLocation = Point.Empty;
                handle.MouseDown += (s, e) =>
                {
                    if (e.Button != MouseButtons.Left) return;
                    startCursor = Cursor.Position;
                    startLocation = form.Location;
                };
                handle.MouseMove += (s, e) =>
                {
                    if (e.Button != MouseButtons.Left || form.WindowState == FormWindowState.Maximized) return;
                    Point cursor = Cursor.Position;
                    form.Location = new Point(startLocation.X + cursor.X - startCursor.X, startLocation.Y + cursor.Y - startCursor.Y);
                };
            }
        }
    }
}
