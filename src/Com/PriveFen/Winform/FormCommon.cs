using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Com.PriveFen.Winform
{
    /// <summary>
    /// 窗体常用功能：消息框、打开链接、鼠标悬停图片
    /// </summary>
    public static class FormCommon
    {
        #region 消息框

        /// <summary>
        /// 显示警告
        /// </summary>
        public static void Alert(string msg, string title = "警告")
        {
            ShowBox(msg, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// 显示错误
        /// </summary>
        public static void Error(string msg, string title = "错误")
        {
            ShowBox(msg, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// 显示提示信息
        /// </summary>
        public static void ShowInfo(string msg, string title = "提示")
        {
            ShowBox(msg, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 询问用户
        /// </summary>
        /// <returns>用户的选择</returns>
        public static DialogResult Ask(string msg, string title = "询问", MessageBoxButtons buttons = MessageBoxButtons.YesNo)
        {
            return ShowBox(msg, title, buttons, MessageBoxIcon.Question);
        }

        /// <summary>
        /// 显示消息框后恢复调用线程原来的同步上下文：Mono的消息框是一个窗体，会在调用线程上留下
        /// WinForms同步上下文，线程池线程之后的异步回调（如网络请求）就会投递到已停止的消息循环而挂起。
        /// </summary>
        private static DialogResult ShowBox(string msg, string title, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            SynchronizationContext context = SynchronizationContext.Current;
            try
            {
                return MessageBox.Show(msg, title, buttons, icon);
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(context);
            }
        }

        #endregion

        #region 链接和悬停图片

        /// <summary>
        /// 用系统浏览器打开链接（Linux上交给xdg-open）
        /// </summary>
        public static void OpenLinkByBrowser(string url)
        {
            if (System.Environment.OSVersion.Platform == System.PlatformID.Unix)
                Process.Start(new ProcessStartInfo("xdg-open", "\"" + url + "\"") { UseShellExecute = false });
            else
                Process.Start(url);
        }

        /// <summary>
        /// 控件正常显示的图片，悬停时保存在这里
        /// </summary>
        private static readonly Dictionary<Control, Image> HoverImages = new Dictionary<Control, Image>();

        /// <summary>
        /// 鼠标悬停在图片框上时显示指定图片，离开时恢复
        /// </summary>
        public static void SetPictureBoxHoverImage(PictureBox pictureBox, Image hoverImage)
        {
            SetHoverImage(pictureBox, hoverImage, () => pictureBox.Image, img => pictureBox.Image = img);
        }

        /// <summary>
        /// 鼠标悬停在标签上时显示指定图片，离开时恢复
        /// </summary>
        public static void SetLabelHoverImage(Label label, Image hoverImage)
        {
            SetHoverImage(label, hoverImage, () => label.Image, img => label.Image = img);
        }

        private static void SetHoverImage(Control control, Image hoverImage, System.Func<Image> getImage, System.Action<Image> setImage)
        {
            bool attached = HoverImages.ContainsKey(control);
            HoverImages[control] = hoverImage;
            if (attached) return;

            Image normalImage = null;
            control.MouseEnter += (s, e) =>
            {
                normalImage = getImage();
                setImage(HoverImages[control]);
            };
            control.MouseLeave += (s, e) => setImage(normalImage);
            control.Disposed += (s, e) => HoverImages.Remove(control);
        }

        #endregion
    }
}
