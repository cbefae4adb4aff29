using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Com.PriveFen.Winform;
using Com.PriveFen.Winform.Delegates;
using EBookBuilder;
using 小书童.UC;

namespace 小书童.ModelForms
{
    /// <summary>
    /// 生成当前电子书：选择要生成的文件、命名风格和输出目录，在后台线程中生成
    /// </summary>
    public class FrmMakeBook : ModelFormsParent
    {
        #region 事件

        /// <summary>
        /// 本窗口修改了电子书（输出目录）时引发此事件
        /// </summary>
        public event Action<Book> OnBookChanged;

        #endregion

        #region 控件

        private CheckBox ckbMakeAPK;
        private CheckBox ckbMakeEPUB;
        private CheckBox ckbOutputCover;
        private CheckBox ckbOutputCoverPreview;
        private ComboBox cbbBookNameStyle;
        private TextBox txtBookOutDir;
        private UC_ImageButton btnSelectOutDir;
        private UC_ImageButton btnMakeBook;
        private ProgressBar pgbProgress;
        private TextBox txtMessage;
        private Label labResult;

        #endregion

        public FrmMakeBook()
        {
            InitializeComponent();
        }

        #region 界面

        private void InitializeComponent()
        {
            ckbMakeAPK = new CheckBox { Name = "ckbMakeAPK", Text = "安卓电子书(APK)", Checked = true, AutoSize = true, Location = new Point(20, 36) };
            ckbMakeEPUB = new CheckBox { Name = "ckbMakeEPUB", Text = "EPUB电子书", Checked = true, AutoSize = true, Location = new Point(170, 36) };
            ckbOutputCover = new CheckBox { Name = "ckbOutputCover", Text = "封面", Checked = true, AutoSize = true, Location = new Point(300, 36) };
            ckbOutputCoverPreview = new CheckBox { Name = "ckbOutputCoverPreview", Text = "缩略图", Checked = true, AutoSize = true, Location = new Point(380, 36) };

            Label labNameStyle = new Label { Text = "文件命名：", AutoSize = true, Location = new Point(20, 70) };
            cbbBookNameStyle = new ComboBox { Name = "cbbBookNameStyle", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(90, 66), Width = 180 };
            // 顺序与BookNameStyle的值一致
            cbbBookNameStyle.Items.AddRange(new object[] { "书名", "编号", "书名+编号", "编号+书名" });
            cbbBookNameStyle.SelectedIndex = 0;

            Label labOutDir = new Label { Text = "输出目录：", AutoSize = true, Location = new Point(20, 102) };
            txtBookOutDir = new TextBox { Name = "txtBookOutDir", Location = new Point(90, 98), Width = 400 };
            btnSelectOutDir = new UC_ImageButton { Name = "btnSelectOutDir", ButtonText = "选择(&B)", Image = Properties.Resources.ImageButton_Small_60x19, HoverImage = Properties.Resources.ImageButton_Small_Hover_60x19, Location = new Point(500, 99) };
            btnSelectOutDir.Click += btnSelectOutDir_Click;

            pgbProgress = new ProgressBar { Name = "pgbProgress", Location = new Point(20, 132), Size = new Size(560, 18) };
            txtMessage = new TextBox { Name = "txtMessage", Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Location = new Point(20, 158), Size = new Size(560, 170) };
            labResult = new Label { Name = "labResult", AutoSize = false, Location = new Point(20, 340), Size = new Size(420, 30), TextAlign = ContentAlignment.MiddleLeft };
            btnMakeBook = new UC_ImageButton { Name = "btnMakeBook", ButtonText = "开始生成(&M)", Location = new Point(454, 340) };
            btnMakeBook.Click += btnMakeBook_Click;

            ClientSize = new Size(600, 385);
            Text = "生成电子书";
            Icon = Properties.Resources.FormIcon_ProjectEditor;
            EnabledCloseButton = true;
            Controls.AddRange(new Control[] { ckbMakeAPK, ckbMakeEPUB, ckbOutputCover, ckbOutputCoverPreview, labNameStyle, cbbBookNameStyle,
                labOutDir, txtBookOutDir, btnSelectOutDir, pgbProgress, txtMessage, labResult, btnMakeBook });
            Load += FrmMakeBook_Load;
        }

        #endregion

        #region 方法

        /// <summary>
        /// 按界面的选择生成电子书（在后台线程中运行）
        /// </summary>
        private void MakeBook(MakeBookConfig config)
        {
            EBookBatchMaker maker = new EBookBatchMaker();
            maker.OnBookAction += (book, message) => txtMessage.AppendTextToTextBox(message + "\r\n", true);
            maker.OnBookProgressChanged += (book, percent) => pgbProgress.SetProgressBarValue(percent);
            maker.OnFinishBookMake += (book, result, milliseconds) =>
            {
                pgbProgress.SetProgressBarValue(100);
                labResult.SetControlText(milliseconds == null ? result : string.Format("{0}（用时{1}毫秒）", result, milliseconds));
            };
            maker.MakeBook(CurrentBook, config);
            btnMakeBook.SetControlEnabled(true);
        }

        #endregion

        #region 事件

        private void FrmMakeBook_Load(object sender, EventArgs e)
        {
            try
            {
                Text = string.Format("生成电子书《{0}》", CurrentBook.BookName);
                txtBookOutDir.Text = CurrentBook.BookFileOutputDir;
            }
            catch (Exception ex)
            {
                FormCommon.Error(ex.Message);
            }
        }

        private void btnSelectOutDir_Click(object sender, EventArgs e)
        {
            try
            {
                FolderBrowserDialog fd = new FolderBrowserDialog();
                fd.Description = "选择电子书输出目录";
                fd.SelectedPath = txtBookOutDir.Text;
                if (fd.ShowDialog() == DialogResult.OK)
                    txtBookOutDir.Text = fd.SelectedPath;
            }
            catch (Exception ex)
            {
                FormCommon.Error(ex.Message);
            }
        }

        private void btnMakeBook_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txtBookOutDir.Text))
                {
                    FormCommon.Alert("请选择输出目录！", "生成电子书");
                    return;
                }
                if (txtBookOutDir.Text != CurrentBook.BookFileOutputDir)
                {
                    CurrentBook.BookFileOutputDir = txtBookOutDir.Text;
                    if (OnBookChanged != null)
                        OnBookChanged(CurrentBook);
                }
                MakeBookConfig config = new MakeBookConfig
                {
                    BookOutputDir = txtBookOutDir.Text,
                    TempFilesDir = CurrentBook.TempDir,
                    MakeAPK = ckbMakeAPK.Checked,
                    MakeEPUB = ckbMakeEPUB.Checked,
                    OutputCover = ckbOutputCover.Checked,
                    OutputCoverPreview = ckbOutputCoverPreview.Checked,
                    NameStyle = (BookNameStyle)cbbBookNameStyle.SelectedIndex
                };
                btnMakeBook.Enabled = false;
                txtMessage.Clear();
                labResult.Text = "正在生成……";
                pgbProgress.Value = 0;
                new Thread(() => MakeBook(config)) { IsBackground = true }.Start();
            }
            catch (Exception ex)
            {
                FormCommon.Error(ex.Message);
            }
        }

        #endregion
    }
}
