/*
 * Lets the user create or edit an e-book project's name, author, maker, content type, image-book
 * subtype, output folder, project file path and cover image. When the form is shown, InitBookData
 * fills the controls from CurrentBook, creating a new book with DefaultBookType if none is set.
 * Save runs CheckInput, which may offer to create missing folders, then GetBookValueFromInput
 * copies the controls back into CurrentBook, raises OnBookChanged with it and closes with OK. The
 * two type radio buttons and the subtype combo share one handler that shows the combo and its hint
 * only for image books.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace 小书童.ModelForms
{
    public partial class FrmBookProject : ModelFormsParent
    {
        public FrmBookProject()
        {
            InitializeComponent();
        }

        private void InitBookData()
        {
            // A null CurrentBook means a new project; otherwise an existing book is being edited
            // and its content type is locked by disabling the panel.
            if (CurrentBook == null)
            {
                CurrentBook = new EBookBuilder.Book();
                CurrentBook.ContentType = this.DefaultBookType;
            }
            else
            {
                panContentType.Enabled = false;
            }

            txtBookName.Text = CurrentBook.BookName;
            txtAuthor.Text = CurrentBook.Author;
            txtMaker.Text = CurrentBook.Maker;

            rbtContentType_Image.Checked = CurrentBook.ContentType == EBookBuilder.BookContentType.Image;
            // Set as the complement so exactly one radio button ends up checked.
            rbtContentType_Text.Checked = !rbtContentType_Image.Checked;

            // The combo items are plain strings, so the enum value is matched by its name.
            cbbImageBookType.SelectedItem = CurrentBook.ImageBookType.ToString();

            txtBookFileOutputDir.Text = CurrentBook.BookFileOutputDir;
            txtBookProjectFilePath.Text = CurrentBook.BookProjectFilePath;

            picCoverImage.Image = CurrentBook.CoverImage;
            picCoverImage.SizeMode = PictureBoxSizeMode.Zoom;
        }

        /// <summary>
        /// 检查输入的电子书信息
        /// </summary>
        private string CheckInput()
        {
            // Returns an empty string when every check passes, otherwise the first error message,
            // usually after focusing the failing field. Lengths are measured after Trim, so a name
            // of only spaces counts as 0 and fails, and 51 trimmed characters also fails.
            if (txtBookName.Text.Trim().Length == 0 || txtBookName.Text.Trim().Length > 50)
            {
                txtBookName.Focus();
                return "电子书名的长度必需介于1到50个字符之间！";
            }

            if (txtAuthor.Text.Trim().Length == 0 || txtAuthor.Text.Trim().Length > 50)
            {
                txtAuthor.Focus();
                return "作者的长度必需介于1到50个字符之间！";
            }

            if (string.IsNullOrEmpty(txtBookFileOutputDir.Text))
            {
                txtBookFileOutputDir.Focus();
                return "请选择生成电子书默认目录！";
            }
            // A missing output folder is offered for creation. Yes creates it and returns any
            // creation error as the message; any other answer fails the check.
            if (!Directory.Exists(txtBookFileOutputDir.Text))
            {
                //询问是否创建目录
                DialogResult dr = Com.PriveFen.Winform.FormCommon.Ask(string.Format("生成电子书默认目录不存在，要创建吗？\n\n{0}", txtBookFileOutputDir.Text));
                if (dr == System.Windows.Forms.DialogResult.Yes)
                {
                    //创建目录
                    try { Directory.CreateDirectory(txtBookFileOutputDir.Text); }
                    catch (Exception ex) { return string.Format("创建目录“{0}”时出错！\n\n{1}", txtBookFileOutputDir.Text, ex.Message); }
                }
                else
                {
                    return "电子书保存位置目录不存在";
                }
            }

            if (string.IsNullOrEmpty(txtBookProjectFilePath.Text))
            {
                txtBookProjectFilePath.Focus();
                return "请选择项目文件保存位置！";
            }
            // Path.GetDirectoryName can throw on malformed path text; that exception's message
            // becomes the validation error.
            try
            {
                string folder = Path.GetDirectoryName(txtBookProjectFilePath.Text);
                if (!Directory.Exists(folder))
                {
                    //询问是否创建目录
                    DialogResult dr = Com.PriveFen.Winform.FormCommon.Ask(string.Format("项目文件保存位置目录不存在，要创建吗？\n\n{0}", folder));
                    if (dr == System.Windows.Forms.DialogResult.Yes)
                    {
                        //创建目录
                        try { Directory.CreateDirectory(folder); }
                        catch (Exception ex) { return string.Format("创建目录“{0}”时出错！\n\n{1}", folder, ex.Message); }
                    }
                    else
                    {
                        return "项目文件保存位置目录不存在";
                    }
                }
            }
            catch (Exception ex) { return ex.Message; }

            // An empty result is what btnSaveBook_Click treats as valid input.
            return string.Empty;
        }

        /// <summary>
        /// 从据界面获取电子书项目数据
        /// </summary>
        private void GetBookValueFromInput()
        {
            // Stores the raw text, not the trimmed text that CheckInput measured.
            CurrentBook.BookName = txtBookName.Text;
            CurrentBook.Author = txtAuthor.Text;
            CurrentBook.Maker = txtMaker.Text;

            //电子书类型
            CurrentBook.ContentType = rbtContentType_Image.Checked ? EBookBuilder.BookContentType.Image : EBookBuilder.BookContentType.Text;
            //图片电子书类型
            CurrentBook.ImageBookType = (EBookBuilder.ImageBookType)Enum.Parse(typeof(EBookBuilder.ImageBookType), cbbImageBookType.SelectedItem.ToString());

            CurrentBook.BookFileOutputDir = txtBookFileOutputDir.Text;
            CurrentBook.BookProjectFilePath = txtBookProjectFilePath.Text;

            // Tag holds the path of a cover picked in picCoverImage_Click. The image is re-read
            // from that file, and CoverImage keeps its old value when no file was picked or the
            // file no longer exists.
            if (picCoverImage.Tag != null && File.Exists(picCoverImage.Tag.ToString()))
                CurrentBook.CoverImage = (Bitmap)EBookBuilder.ImageTool.ReadImageFromFile(picCoverImage.Tag.ToString());
        }


        /// <summary>
        /// 电子书内容类型（默认文本类型），该属性只在 创建 时进行设置
        /// </summary>
        public EBookBuilder.BookContentType DefaultBookType { get; set; }

        /// <summary>
        /// Backing delegate for OnBookChanged, which lets btnSaveBook_Click check for subscribers
        /// and invoke it directly.
        /// </summary>
        private Action<EBookBuilder.Book> cc;
        /// <summary>
        /// 电子书项目改变
        /// </summary>
        public event Action<EBookBuilder.Book> OnBookChanged
        {
            add { cc += value; }
            remove { cc -= value; }
        }


        /// <summary>
        /// Runs on Shown rather than in the constructor, so properties assigned between
        /// construction and showing take effect.
        /// </summary>
        private void FrmBookProject_Shown(object sender, EventArgs e)
        {
            try
            {
                //初始化电子书数据
                InitBookData();
                // Setting Checked raises CheckedChanged only when the value changes, so the
                // handler is called once directly to bring the combo and hint in line with the
                // loaded type.
                rbtBookType_CheckedChanged(null, null);
            }
            catch (Exception ex) { Com.PriveFen.Winform.FormCommon.Error(ex.Message); }
        }

        /// <summary>
        /// Keeps the project file name in step with the book name, for example D:\books\old.book
        /// and name "Tale" give D:\books\Tale.book. Any exception from an empty or invalid path
        /// leaves the path unchanged.
        /// </summary>
        private void txtBookName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string folder = Path.GetDirectoryName(txtBookProjectFilePath.Text);
                if (!string.IsNullOrEmpty(txtBookName.Text)) { txtBookProjectFilePath.Text = Path.Combine(folder, txtBookName.Text + ".book"); }
            }
            catch { }
        }

        /// <summary>
        /// Shared by both radio buttons and the combo's SelectedIndexChanged.
        /// </summary>
        private void rbtBookType_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                cbbImageBookType.Visible = rbtContentType_Image.Checked;
                labImageBookDescription.Visible = rbtContentType_Image.Checked;

                if (labImageBookDescription.Visible)
                {
                    string description = string.Empty;
                    // With no subtype selected the hint keeps its previous text.
                    if (cbbImageBookType.SelectedItem == null) return;

                    // Only 漫画 has a hint text; for 照片 and 杂志 the label is set to empty.
                    switch ((EBookBuilder.ImageBookType)Enum.Parse(typeof(EBookBuilder.ImageBookType), cbbImageBookType.SelectedItem.ToString()))
                    {
                        case EBookBuilder.ImageBookType.漫画: { description = "漫画图片的最佳宽度490像素"; break; }
                        case EBookBuilder.ImageBookType.照片: { break; }
                        case EBookBuilder.ImageBookType.杂志: { break; }
                    }

                    labImageBookDescription.Text = description;
                }
            }
            catch (Exception ex) { Com.PriveFen.Winform.FormCommon.Error(ex.Message); }
        }

        private void txtBookFileOutputDir_Click(object sender, EventArgs e)
        {
            try
            {
                // Cancelling the folder picker leaves the text unchanged.
                FolderBrowserDialog fd = new FolderBrowserDialog();
                fd.Description = "选择电子书输出目录";
                if (fd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    txtBookFileOutputDir.Text = fd.SelectedPath;
                }
            }
            catch (Exception ex) { Com.PriveFen.Winform.FormCommon.Error(ex.Message); }
        }

        private void txtBookProjectFilePath_Click(object sender, EventArgs e)
        {
            try
            {
                // Only picks a path; nothing is written to disk here.
                SaveFileDialog fd = new SaveFileDialog();
                fd.Filter = "电子书项目文件(*.book,*.zip)|*.book;*.zip";
                fd.Title = "选择电子书项目保存路径";
                if (fd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    txtBookProjectFilePath.Text = fd.FileName;
                }
            }
            catch (Exception ex) { Com.PriveFen.Winform.FormCommon.Error(ex.Message); }
        }

        private void picCoverImage_Click(object sender, EventArgs e)
        {
            try
            {
                string oldpath = string.Empty;
                // The previously picked file, if it still exists, seeds the dialog.
                if (picCoverImage.Tag != null) oldpath = picCoverImage.Tag.ToString();

                OpenFileDialog fd = new OpenFileDialog();
                if (File.Exists(oldpath)) fd.FileName = oldpath;
                fd.Filter = "图片文件(*.jpg,*.gif,*.png,*.bmp,*.jpeg)|*.jpg;*.gif;*.png;*.bmp;*.jpeg";
                if (fd.ShowDialog() == System.Windows.Forms.DialogResult.OK && File.Exists(fd.FileName))
                {
                    // The image is shown at once, but CurrentBook changes only on save.
                    Image img = EBookBuilder.ImageTool.ReadImageFromFile(fd.FileName);
                    picCoverImage.Image = img;
                    picCoverImage.SizeMode = PictureBoxSizeMode.Zoom;

                    // Recorded so GetBookValueFromInput can load the cover from this file.
                    picCoverImage.Tag = fd.FileName;
                }
            }
            catch (Exception ex) { Com.PriveFen.Winform.FormCommon.Error(ex.Message); }
        }

        private void btnSaveBook_Click(object sender, EventArgs e)
        {
            try
            {
                // Subscribers are notified with the updated CurrentBook before the form closes
                // with OK; on a validation failure an alert shows the message and the form stays
                // open.
                string inputRes = CheckInput();
                if (string.IsNullOrEmpty(inputRes))
                {
                    GetBookValueFromInput();
                    if (cc != null)
                    {
                        cc(CurrentBook);
                    }
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    this.Close();
                }
                else Com.PriveFen.Winform.FormCommon.Alert(inputRes, "电子书信息输入不合法");
            }
            catch (Exception ex) { Com.PriveFen.Winform.FormCommon.Error(ex.Message); }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without running GetBookValueFromInput, so edits are not copied to CurrentBook
            // and OnBookChanged is not raised.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }
    }
}
