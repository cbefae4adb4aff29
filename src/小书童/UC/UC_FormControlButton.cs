/*
 * Draws minimize, maximize and close picture buttons for a borderless form and applies each click
 * to the form that hosts the control. The three properties show or hide the individual buttons,
 * and all three buttons share one click handler.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Com.PriveFen.Winform;

namespace 小书童.UC
{
    public partial class UC_FormControlButton : UserControl
    {
        [Description("最小化按钮是否可见")]
        public bool EnabledMinButton
        {
            get { return btnMinForm.Visible; }
            set { btnMinForm.Visible = value; }
        }

        [Description("最大化按钮是否可见")]
        public bool EnabledMaxButton
        {
            get { return btnMaxForm.Visible; }
            set { btnMaxForm.Visible = value; }
        }

        [Description("关闭按钮是否可见")]
        public bool EnabledCloseButton
        {
            get { return btnCloseForm.Visible; }
            set { btnCloseForm.Visible = value; }
        }

        public UC_FormControlButton()
        {
            InitializeComponent();

            // Registers hover images for the three buttons.
            FormCommon.SetPictureBoxHoverImage(btnMinForm, Properties.Resources.FrmMain_FormControl_Min_Hover);
            FormCommon.SetPictureBoxHoverImage(btnMaxForm, Properties.Resources.FrmMain_FormControl_Max_Hover);
            FormCommon.SetPictureBoxHoverImage(btnCloseForm, Properties.Resources.FrmMain_FormControl_Close_Hover);
        }

        private void ControlButton_Click(object sender, EventArgs e)
        {
            try
            {
                var frm = this.FindForm();
                // Maximize toggles between maximized and normal.
                if (sender == btnMaxForm) frm.WindowState = (frm.WindowState == FormWindowState.Maximized) ? FormWindowState.Normal : FormWindowState.Maximized;
                if (sender == btnMinForm) frm.WindowState = FormWindowState.Minimized;
                // The form is repainted after its window state changes.
                frm.Invalidate();
                // Close comes last so the form is not touched after it closes.
                if (sender == btnCloseForm) frm.Close();
            }
            catch (Exception ex)
            {
                FormCommon.Error(ex.Message);
            }
        }
    }
}
