/*
 * A user control that shows a picture with centred text on a label filling the whole control, and
 * re-raises clicks on that label as its own Click event. The constructor sets a default picture,
 * hover picture and white text. Setting Image resizes the control to the picture, and setting
 * HoverImage hands the bitmap to FormCommon.SetLabelHoverImage outside design mode. ButtonText and
 * TextColor read and write the label directly.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Com.PriveFen.Winform;

namespace 小书童.UC
{
    [DefaultEvent("Click")]
    [DefaultProperty("ButtonText")]
    public partial class UC_ImageButton : UserControl
    {
        Bitmap _hoverImage;
        public UC_ImageButton()
        {
            InitializeComponent();
            // Image is assigned after InitializeComponent because its setter writes to labText and
            // resizes the control to the default picture.
            this.Image = Properties.Resources.ImageButton_Default;
            this.HoverImage = Properties.Resources.ImageButton_Default_Hover;
            this.TextColor = Color.White;
        }

        #region 属性

        /// <summary>
        /// 按钮文本
        /// </summary>
        [Browsable(true)]
        [Description("按钮文本")]
        public string ButtonText
        {
            get { return labText.Text; }
            set { labText.Text = value; }
        }
        /// <summary>
        /// 按钮中间文字
        /// </summary>
        [Browsable(false)]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }
        /// <summary>
        /// 按钮文字颜色
        /// </summary>
        [Browsable(true)]
        [Description("按钮文本颜色")]
        public Color TextColor
        {
            get { return labText.ForeColor; }
            set { labText.ForeColor = value; }
        }
        /// <summary>
        /// 按钮图片
        /// </summary>
        [Browsable(true)]
        [Description("按钮图片")]
        public System.Drawing.Image Image
        {
            get
            {
                return labText.Image;
            }
            set
            {
                labText.Image = value;
                if (value != null)
                {
                    // The control takes the picture's exact size, e.g. a 120×40 image gives a
                    // 120×40 button; a null image leaves the size unchanged.
                    this.Size = new System.Drawing.Size(value.Width, value.Height);
                }
            }
        }
        /// <summary>
        /// 鼠标悬停时的图片
        /// </summary>
        [Browsable(true)]
        [Description("悬停时的图片")]
        public Bitmap HoverImage
        {
            get
            {
                return _hoverImage;
            }
            set 
            {
                _hoverImage = value;                
                // The bitmap is always stored, but is passed on only when non-null and outside the
                // designer.
                if (value != null&&!this.DesignMode)
                {
                    FormCommon.SetLabelHoverImage(this.labText, value);
                }
            }
        }
        #endregion

        #region 事件
        /// <summary>
        /// Backing delegate for the Click event declared below, which hides the inherited Click;
        /// only labText_Click invokes it.
        /// </summary>
        EventHandler _OnClick;
        /// <summary>
        /// 点击按钮事件
        /// </summary>
        [Description("点击图片按钮事件")]
        [Browsable(true)]
        public event EventHandler Click
        {
            remove
            {
                _OnClick -= value;
            }
            add
            {
                _OnClick += value;
            }
        }

        
        #endregion

        #region 组件事件

        private void labText_Click(object sender, EventArgs e)
        {
            // Because the label fills the control, clicks normally land here; they are forwarded
            // with this control, not the label, as sender.
            if (_OnClick != null)
            {
                _OnClick(this, e);
            }
        }
        #endregion
    }
}
