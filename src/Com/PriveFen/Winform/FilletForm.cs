using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Com.PriveFen.Winform
{
    /// <summary>
    /// 圆角无边框窗体，显示在屏幕中央；标题栏和按钮由窗体自己绘制
    /// </summary>
    public class FilletForm : Form
    {
        /// <summary>
        /// 圆角半径
        /// </summary>
        private const int Radius = 8;

        public FilletForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            SetFilletRegion();
        }

        /// <summary>
        /// 按窗体当前大小设置圆角区域
        /// </summary>
        private void SetFilletRegion()
        {
            if (Width <= Radius * 2 || Height <= Radius * 2) return;
            int d = Radius * 2;
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddArc(0, 0, d, d, 180, 90);
                path.AddArc(Width - d, 0, d, d, 270, 90);
                path.AddArc(Width - d, Height - d, d, d, 0, 90);
                path.AddArc(0, Height - d, d, d, 90, 90);
                path.CloseFigure();
                Region old = Region;
                Region = new Region(path);
                if (old != null) old.Dispose();
            }
        }
    }
}
