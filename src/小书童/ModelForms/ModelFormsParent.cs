/*
 * Base for dialog forms built on FilletForm that adds a UC_FormTitleBar carrying the caption, icon
 * and window buttons. Text, Icon and the Enabled*Button properties forward to it, and the
 * constructor builds it and makes it the drag handle for moving the form.
 */
using System.Windows.Forms;
using System.ComponentModel;
using 小书童.UC;
using System.Drawing;
using 小书童.Common;
using Com.PriveFen.Winform;

namespace 小书童.ModelForms
{
	public class ModelFormsParent : FilletForm
	{
		[Description("窗体标题")]
		public override string Text
		{
			get
			{
				return base.Text;
			}
			set
			{
				base.Text = value;
				// Mirrors the caption onto the title bar, so titleBar must already exist, which
				// the constructor ensures through InitTitleBar.
				titleBar.Text = value;
			}
		}

		[Description("窗体图标")]
		public Image Icon
		{
			get
			{
				return titleBar.Icon;
			}
			set
			{
				titleBar.Icon = value;
				// The Image must be a Bitmap, because GetHicon turns it into an icon handle so the
				// form's own icon matches the title bar.
				if (value != null) base.Icon = System.Drawing.Icon.FromHandle(((Bitmap)value).GetHicon());
			}
		}

		[Description("最小化按钮是否可见")]
		public bool EnabledMinButton
		{
			get
			{
				return titleBar.EnabledMinButton;
			}
			set 
			{
				titleBar.EnabledMinButton = value;
			}
		}


		[Description("最大化按钮是否可见")]
		public bool EnabledMaxButton
		{
			get
			{
				return titleBar.EnabledMaxButton;
			}
			set
			{
				titleBar.EnabledMaxButton = value;
			}
		}

		[Description("关闭按钮是否可见")]
		public bool EnabledCloseButton
		{
			get
			{
				return titleBar.EnabledCloseButton;
			}
			set
			{
				titleBar.EnabledCloseButton = value;
			}
		}

		/// <summary>
        /// 启动参数
		/// </summary>
		public object[] StartArgs { get; set; }

		/// <summary>
		/// 当前打开的电子书
		/// </summary>
		public EBookBuilder.Book CurrentBook { get; set; }
		
		public ModelFormsParent() : this(null)
		{
		}

		UC_FormTitleBar titleBar = null;
		public ModelFormsParent(params object[] args)
		{
			ShowInTaskbar = false;
			BackColor = StaticConfigs.MainContentBackColor;
			InitTitleBar();
			StartArgs = args;
		}

		private void InitTitleBar()
		{
			titleBar = new UC_FormTitleBar();
			titleBar.Text = Text;
			titleBar.Icon = Icon;
			titleBar.BackColor = Color.FromArgb(198,127,50);
			// Setting these through the forwarding properties means new dialogs start with
			// minimize and maximize off until a subclass turns them on.
			EnabledMaxButton = false;
			EnabledMinButton = false;
			Controls.Add(titleBar);

			//让窗体可以拖动
			MoveableForm.SetFormMoveable(this, this, titleBar);
		}
	}
}
