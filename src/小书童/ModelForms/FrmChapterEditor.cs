using System;
using System.Drawing;
using System.Windows.Forms;
using Com.PriveFen.Winform;
using EBookBuilder;
using 小书童.UC;

namespace 小书童.ModelForms
{
    /// <summary>
    /// 章节编辑器：标题框，下方是文字章节或图片章节的编辑控件
    /// </summary>
    public class FrmChapterEditor : ModelFormsParent
    {
        #region 属性&事件

        /// <summary>
        /// 正在编辑的章节，为null时新建章节
        /// </summary>
        public Chapter CurrentChapter { get; set; }

        /// <summary>
        /// 章节保存后引发此事件
        /// </summary>
        public event Action<Chapter> OnChapterSaved;

        #endregion

        #region 控件

        private TextBox txtTitle;
        private UC_TextChapterEditor textEditor;
        private UC_ImageChapterEditor imageEditor;
        private UC_ImageButton btnSave;

        #endregion

        public FrmChapterEditor()
        {
            InitializeComponent();
        }

        #region 界面

        private void InitializeComponent()
        {
            Panel panTop = new Panel { Dock = DockStyle.Top, Height = 36 };
            Label labTitle = new Label { Text = "章节标题：", AutoSize = true, Location = new Point(10, 11) };
            txtTitle = new TextBox { Name = "txtTitle", Location = new Point(80, 7), Width = 500 };
            panTop.Controls.Add(labTitle);
            panTop.Controls.Add(txtTitle);

            Panel panBottom = new Panel { Dock = DockStyle.Bottom, Height = 44 };
            btnSave = new UC_ImageButton { Name = "btnSave", ButtonText = "保存章节(&S)" };
            btnSave.Location = new Point(700 - btnSave.Width - 12, 7);
            btnSave.Click += btnSave_Click;
            panBottom.Controls.Add(btnSave);

            textEditor = new UC_TextChapterEditor { Name = "textEditor", Dock = DockStyle.Fill, Visible = false };
            imageEditor = new UC_ImageChapterEditor { Name = "imageEditor", Dock = DockStyle.Fill, Visible = false };

            ClientSize = new Size(700, 520);
            Text = "书写章节";
            Icon = Properties.Resources.FormIcon_ProjectEditor;
            EnabledCloseButton = true;
            Controls.Add(panTop);
            Controls.Add(panBottom);
            Controls.Add(textEditor);
            Controls.Add(imageEditor);
            // 让标题栏最先停靠，编辑控件最后填满
            panTop.BringToFront();
            panBottom.BringToFront();
            textEditor.BringToFront();
            imageEditor.BringToFront();
            Load += FrmChapterEditor_Load;
        }

        #endregion

        #region 事件

        private void FrmChapterEditor_Load(object sender, EventArgs e)
        {
            try
            {
                bool isImageBook = CurrentBook.ContentType == BookContentType.Image;
                Text = CurrentChapter == null ? "书写章节" : "编辑章节：" + CurrentChapter.Title;
                txtTitle.Text = CurrentChapter == null ? string.Empty : CurrentChapter.Title;
                textEditor.Visible = !isImageBook;
                imageEditor.Visible = isImageBook;
                if (isImageBook)
                    imageEditor.LoadImageList(CurrentChapter == null ? null : CurrentChapter.ImageList);
                else
                    textEditor.TextContent = CurrentChapter == null ? string.Empty : CurrentChapter.Content;
            }
            catch (Exception ex)
            {
                FormCommon.Error(ex.Message);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                Chapter chapter = CurrentChapter ?? new Chapter();
                chapter.Title = txtTitle.Text;
                if (CurrentBook.ContentType == BookContentType.Image)
                    chapter.ImageList = imageEditor.ImageList;
                else
                    chapter.Content = textEditor.TextContent;
                CurrentChapter = chapter;
                if (OnChapterSaved != null)
                    OnChapterSaved(chapter);
                Close();
            }
            catch (Exception ex)
            {
                FormCommon.Error(ex.Message);
            }
        }

        #endregion
    }
}
