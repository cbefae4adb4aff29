/*
 * Base for content pages that are embedded as child controls rather than opened as windows. Each
 * page is borderless and uses the main content back color, and ShowInParentPanel docks it to fill
 * its container and shows or hides it.
 */
using System;
using System.ComponentModel.Design;
using System.Windows.Forms;
using 小书童.Common;

namespace 小书童.ContentForms
{
	public class ContentFormsParent : Form
	{
		/// <summary>
		/// 是不是新窗体对象
		/// </summary>
		public bool IsNewForm { get; set; }

		/// <summary>
		/// 启动参数
		/// </summary>
		public object[] StartArgs { get; set; }

		public ContentFormsParent() : this(null)
		{
		}
		public ContentFormsParent(params object[] args)
		{
			FormBorderStyle = FormBorderStyle.None;
			TopLevel = false;
			BackColor = StaticConfigs.MainContentBackColor;
			StartArgs = args;
            IsNewForm = true;
		}

		public virtual void ShowInParentPanel(bool visable = true)
		{
			// Invoke runs the change on the thread that owns the form's handle, so callers on
			// other threads may use it.
			this.Invoke(new Action<Form>((frm) =>
			{
				frm.Visible = visable;
				frm.Dock = DockStyle.Fill;
				if (visable)
					frm.Show();
				else
					frm.Hide();
			}), this);
		}
	}
}
