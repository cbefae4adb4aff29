using System;
using System.Drawing;
using System.Windows.Forms;
using Com.PriveFen.Winform;
using Com.PriveFen.Winform.Delegates;
using EBookBuilder;
using 小书童.Common;
using 小书童.UC;

namespace 小书童.ModelForms
{
    /// <summary>
    /// 生成环境检测：显示检测消息和结果，环境未就绪时提供JDK下载页面
    /// </summary>
    public class FrmCheckEnvironment : ModelFormsParent
    {
        #region 控件

        private TextBox txtMessage;
        private Label labResult;
        private UC_ImageButton btnDownloadJdk;

        #endregion

        public FrmCheckEnvironment()
        {
            InitializeComponent();
        }

        #region 界面

        private void InitializeComponent()
        {
            txtMessage = new TextBox { Name = "txtMessage", Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Location = new Point(20, 36), Size = new Size(460, 150) };
            labResult = new Label { Name = "labResult", AutoSize = false, Location = new Point(20, 196), Size = new Size(320, 30), TextAlign = ContentAlignment.MiddleLeft };
            btnDownloadJdk = new UC_ImageButton { Name = "btnDownloadJdk", ButtonText = "下载JDK(&D)", Location = new Point(354, 196), Visible = false };
            btnDownloadJdk.Click += btnDownloadJdk_Click;

            ClientSize = new Size(500, 240);
            Text = "生成环境检测";
            Icon = Properties.Resources.FormIcon_ProjectEditor;
            EnabledCloseButton = true;
            Controls.AddRange(new Control[] { txtMessage, labResult, btnDownloadJdk });
            Shown += FrmCheckEnvironment_Shown;
        }

        #endregion

        #region 事件

        private void FrmCheckEnvironment_Shown(object sender, EventArgs e)
        {
            try
            {
                EnvironmentCheckTool tool = new EnvironmentCheckTool();
                tool.OnMessage += message => txtMessage.AppendTextToTextBox(message + "\r\n", true);
                bool ready = tool.CheckEnvironment();
                labResult.ForeColor = ready ? Color.DarkGreen : Color.DarkRed;
                labResult.Text = ready ? "生成环境已就绪！" : "生成环境未就绪：未找到JAVA_HOME，请安装JDK。";
                btnDownloadJdk.Visible = !ready;
            }
            catch (Exception ex)
            {
                FormCommon.Error(ex.Message);
            }
        }

        private void btnDownloadJdk_Click(object sender, EventArgs e)
        {
            try
            {
                FormCommon.OpenLinkByBrowser(StaticConfigs.URL_JDK_6_DownloadPage);
            }
            catch (Exception ex)
            {
                FormCommon.Error(ex.Message);
            }
        }

        #endregion
    }
}
