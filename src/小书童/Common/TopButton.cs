/*
 * A flat, transparent 80x70 button that shows its icon above its text and marks hover or selection
 * with a background image. CreateButton builds one from a TopButtons value, using the value's name
 * both as its text and as the resource key for its icon, and routes clicks to an optional
 * callback. The mouse handlers add the hover background on enter or hover and remove it on leave,
 * except while Checked is true.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using 小书童.Properties;

namespace 小书童.Common
{
    //顶部按钮
    public class TopButton : Button
    {
        /// <summary>
        /// 建按钮对象
        /// </summary>
        /// <param name="buttonType">按钮类型</param>
        /// <param name="onclickEvent">点击事件</param>
        /// <param name="visible">是否可见</param>
        /// <returns></returns>
        public static TopButton CreateButton(TopButtons buttonType, Action<TopButton> onclickEvent = null,bool visible=true)
        {
            TopButton button = new TopButton();
            button.ButtonType = buttonType;
            button.Text = buttonType.ToString();
            button.Visible = visible;
            // If no resource has this name, GetObject returns null and the button shows no icon.
            button.Image = Resources.ResourceManager.GetObject(buttonType.ToString()) as Bitmap;
            // The callback is checked for null at click time and receives this button rather than
            // the event sender.
            button.Click += (sender, eventargs) =>
                {
                    if (onclickEvent != null)
                    {
                        onclickEvent(button);
                    }
                };
            return button;
        }

        private bool _isChecked = false;
        /// <summary>
        /// 按钮是否被选中
        /// </summary>
        [Browsable(true), Description("按钮是否被选中")]
        public bool Checked
        {
            get
            {
                return _isChecked;
            }
            set
            {
                _isChecked = value;
                // The background appears only when both flags are true. Setting CanSelected later
                // does not refresh it, so CanSelected must be set before Checked.
                if (CanSelected == true && value == true)
                {
                    BackgroundImage = Resources.FrmMain_panTop_ButtonHover;
                }
                else
                {
                    BackgroundImage = null;
                }
            }
        }

        private bool canSelected = false;
        /// <summary>
        /// 按钮是否可选择
        /// </summary>
        [Browsable(true), Description("按钮是否可选择")]
        public bool CanSelected
        {
            get { return canSelected; }
            set { canSelected = value; }
        }

        public TopButtons ButtonType { get; set; }

        public TopButton()
        {
            this.Size = new Size(80, 70);
            this.BackgroundImageLayout = ImageLayout.Center;
            // Equal minimum and maximum sizes hold the button at 80x70.
            this.MaximumSize = this.Size;
            this.MinimumSize = this.Size;
            this.ForeColor = Color.White;
            this.BackColor = Color.Transparent;

            this.ImageAlign = ContentAlignment.TopCenter;
            this.TextAlign = ContentAlignment.BottomCenter;
            this.TextImageRelation = TextImageRelation.ImageAboveText;
            this.FlatStyle = FlatStyle.Flat;
            this.FlatAppearance.BorderSize = 0;
            // Transparent colours for the checked, pressed and hover states leave the background
            // image as the only visible state marker.
            this.FlatAppearance.CheckedBackColor = Color.Transparent;
            this.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.Dock = DockStyle.Left;
            this.CanSelected = false;
            this.Image = Resources.首页;
            this.Text = "按钮";
            this.MouseEnter += new EventHandler(TopButton_MouseEnter);
            this.MouseLeave += new EventHandler(TopButton_MouseLeave);
        }

        void TopButton_MouseEnter(object sender, EventArgs e)
        {
            // Each read of the resource gives a new bitmap, so one is read only when none is shown.
            if (this.BackgroundImage == null)
                this.BackgroundImage = Resources.FrmMain_panTop_ButtonHover;
        }

        void TopButton_MouseLeave(object sender, EventArgs e)
        {
            // A checked button keeps its background when the pointer leaves.
            if (this.Checked == false)
            {
                Image hoverImage = this.BackgroundImage;
                this.BackgroundImage = null;
                // The image is detached before it is disposed, so the button never holds a
                // disposed bitmap.
                if (hoverImage != null) hoverImage.Dispose();
            }
        }

        protected override void OnMouseHover(EventArgs e)
        {
            base.OnMouseHover(e);
            // Mouse hover does the same as mouse enter and adds a background only when none is
            // shown.
            if (this.BackgroundImage == null)
                this.BackgroundImage = Resources.FrmMain_panTop_ButtonHover;
        }
    }
}
