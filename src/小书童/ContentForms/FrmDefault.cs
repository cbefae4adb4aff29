/*
 * Serves as a main menu whose image buttons each carry an integer Tag. A click converts that Tag
 * to a MainFormButtonAction and raises OnButtonAction, so the host decides what each button does.
 * Failures are reported through FormCommon.Error.
 */
using Com.PriveFen.Winform;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using 小书童.Common;
using 小书童.Properties;

namespace 小书童.ContentForms
{
    /// <summary>
    /// 小书盒子的主菜单
    /// </summary>
    [DefaultEvent("OnButtonAction")]
    public partial class FrmDefault : ContentFormsParent
    {
        public FrmDefault()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 主菜单按钮被点击
        /// </summary>
        [Browsable(true), Description("界面按钮点击后的动作")]
        public event Action<MainFormButtonAction> OnButtonAction;

        #region 窗体控件相关的事件

        private void FrmDefault_Load(object sender, EventArgs e)
        {
        }

        private void PictureButton_Click(object sender, EventArgs e)
        {
            try
            {
                var picBox = sender as PictureBox;

                var action = -1;

                // Clicks are ignored unless the sender is a PictureBox whose Tag parses as a
                // non-negative integer. For example, Tag "3" yields action 3, while a missing Tag
                // does nothing.
                if (null != picBox && null != picBox.Tag
                    && int.TryParse(picBox.Tag.ToString(), out action) && action >= 0)
                {
                    var act = (MainFormButtonAction)Enum.Parse(typeof(MainFormButtonAction), action.ToString());
                    if (null != OnButtonAction)
                        OnButtonAction(act);
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the conversion or from any subscriber's handler are shown as a
                // message instead of escaping the click handler.
                FormCommon.Error(ex.Message);
            }
        }
        #endregion

    }
}
