/*
 * Checks the update service for a version different from the running assembly and lets the user
 * open the download link. Showing the form clicks the button automatically. The check runs on a
 * thread-pool thread through a delegate's BeginInvoke, and the callback updates the label and
 * button. The button's Tag switches its role: null means check, and once a new version is found it
 * holds the download URL, so the next click opens that URL in the browser.
 */
using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using 小书童.UpdateTool;

namespace 小书童.ModelForms {
    public partial class FrmCheckUpdate : ModelFormsParent {
        public FrmCheckUpdate() {
            InitializeComponent();
        }

        /// <summary>
        /// Any inequality between server and local info counts as an update and returns the server
        /// info; equal versions return null. The 500 ms pause runs on the worker thread before the
        /// request. Errors are shown and then rethrown so that EndInvoke in the callback rethrows
        /// them.
        /// </summary>
        private SoftInfo CheckUpdate() {
            try {
                UpdateService us = new UpdateService("http://api.bookservice.example/EBookUpdate.xml");

                System.Threading.Thread.Sleep(500);

                SoftInfo server_si = us.GetLastVersionOnServer();
                SoftInfo local_si = new SoftInfo(Assembly.GetExecutingAssembly());

                if (!server_si.Equals(local_si))
                    return server_si;
                else
                    return null;
            } catch (Exception ex) {
                Com.PriveFen.Winform.FormCommon.Error(ex.Message, "检查更新时错误");
                throw;
            }
        }

        private void FrmCheckUpdate_Load(object sender, EventArgs e) {
            try {

            } catch (Exception ex) {
                Com.PriveFen.Winform.FormCommon.Error(ex.Message);
            }
        }

        private void FrmCheckUpdate_Shown(object sender, EventArgs e) {
            try {
                btnCheckUpdate_Click(null, null);
            } catch (Exception ex) {
                Com.PriveFen.Winform.FormCommon.Error(ex.Message);
            }
        }

        private void btnCheckUpdate_Click(object sender, EventArgs e) {
            try {
                // Tag is set only in the callback below, together with the new button text.
                if (btnCheckUpdate.Tag == null) {
                    Func<SoftInfo> task = CheckUpdate;
                    Com.PriveFen.Winform.Delegates.DelegateTool.SetControlEnabled(btnCheckUpdate, false);
                    Com.PriveFen.Winform.Delegates.DelegateTool.SetControlText(labInfo, "正在检查更新……");
                    task.BeginInvoke(new AsyncCallback(delegate(IAsyncResult result) {
                        if (result.IsCompleted) {
                            SoftInfo si;
                            try {
                                // EndInvoke rethrows any exception from CheckUpdate, which sends
                                // control to the failure branch.
                                si = task.EndInvoke(result);
                            } catch {
                                // 检查失败时不能显示“已是最新版本”
                                Com.PriveFen.Winform.Delegates.DelegateTool.SetControlText(labInfo, "检查更新失败！");
                                Com.PriveFen.Winform.Delegates.DelegateTool.SetControlEnabled(btnCheckUpdate, true);
                                return;
                            }
                            if (si != null) {
                                Com.PriveFen.Winform.Delegates.DelegateTool.SetControlText(labInfo, string.Format("发现新版本：{0}", si.AssemblyVersion));
                                // Tag and ButtonText are set through the button's BeginInvoke
                                // because this callback runs on a worker thread.
                                this.btnCheckUpdate.BeginInvoke(new Action<UC.UC_ImageButton, string>((btn, downloadUrl) => {
                                    btn.Tag = downloadUrl;
                                    btn.ButtonText = "前往下载(&O)";
                                }), this.btnCheckUpdate, si.DownLoadUrl);

                            } else {
                                Com.PriveFen.Winform.Delegates.DelegateTool.SetControlText(labInfo, "您使用的已是最新版本，感谢您的关注！");
                            }
                            Com.PriveFen.Winform.Delegates.DelegateTool.SetControlEnabled(btnCheckUpdate, true);
                        }
                    }), task);
                } else {
                    Com.PriveFen.Winform.FormCommon.OpenLinkByBrowser(btnCheckUpdate.Tag.ToString());
                }
            } catch (Exception ex) {
                Com.PriveFen.Winform.FormCommon.Error(ex.Message);
            }
        }
    }
}
