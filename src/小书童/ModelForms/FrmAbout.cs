using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using 小书童.Common;

namespace 小书童.ModelForms
{
    /// <summary>
    /// 关于小书童：横幅图片、程序名称和版本
    /// </summary>
    public class FrmAbout : ModelFormsParent
    {
        public FrmAbout()
        {
            InitializeComponent();
        }

        #region 界面

        private void InitializeComponent()
        {
            PictureBox picBanner = new PictureBox { Name = "picBanner", Image = Properties.Resources.FrmAbout_Banner, Dock = DockStyle.Top, Size = new Size(600, 90) };
            Label labName = new Label { Name = "labName", Text = StaticConfigs.APP_NAME, Font = new Font(Font.FontFamily, 18F), AutoSize = false, TextAlign = ContentAlignment.MiddleCenter, Dock = DockStyle.Top, Height = 50 };
            Label labVersion = new Label { Name = "labVersion", Text = "版本：" + Assembly.GetExecutingAssembly().GetName().Version, AutoSize = false, TextAlign = ContentAlignment.MiddleCenter, Dock = DockStyle.Top, Height = 30 };

            ClientSize = new Size(600, 200);
            Text = "关于小书童";
            Icon = Properties.Resources.FormIcon_ProjectEditor;
            EnabledCloseButton = true;
            Controls.Add(picBanner);
            Controls.Add(labName);
            Controls.Add(labVersion);
            picBanner.BringToFront();
            labName.BringToFront();
            labVersion.BringToFront();
        }

        #endregion
    }
}
