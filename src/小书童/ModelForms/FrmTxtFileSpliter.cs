/*
 * Splits a chosen text file into several files, either by a number of characters per file or into
 * a set number of files. Picking a file shows its encoding and size, sets the save directory to
 * the file's own folder, caps the characters-per-file box at the file's byte length and refreshes
 * the estimated file count. The start button checks that the source file exists, then runs
 * BeginSplit on a new thread. BeginSplit hands the form's settings to TextSpliter and streams its
 * progress lines into txtProgress before a final message box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using Com.PriveFen.Model.NovleBook;
using Com.PriveFen.Common;
using Com.PriveFen.Winform;


using EBookBuilder;
using Com.PriveFen.Winform.Delegates;

namespace 小书童.ModelForms
{
    /// <summary>
    /// 文本文件分割器
    /// </summary>
    public partial class FrmTxtFileSpliter : ModelFormsParent
    {
        #region 私有变量
        /// <summary>
        /// A click on btBeginSplite starts a new worker only when the previous one has ended.
        /// </summary>
        private Thread SplitThread = null;

        #endregion

        #region 构造函数
        /// <summary>
        /// 构造
        /// </summary>
        public FrmTxtFileSpliter()
        {
            InitializeComponent();
            // The designer text is only a placeholder; the label stays blank until a file is
            // picked.
            labSourceFileInfo.Text = string.Empty;
        }
        #endregion

        #region 方法

       
        /// <summary>
        /// 开始分割文件
        /// </summary>
        private void BeginSplit()
        {
            // Both split methods receive this callback, so every progress line they report is
            // appended to txtProgress.
            Action<string> actAppendText = message => DelegateTool.AppendTextToTextBox(txtProgress, message, true);
            string errMessage = string.Empty;

            try
            {
                List<string> splitFilesName = null;

                actAppendText("*********开始分割*********\r\n");

                // The radio button picks the mode, and the numeric box value is cast from decimal
                // to int before it is passed on.
                if (rbtSplitType_CharCount.Checked)//按字数分割 
                    splitFilesName = TextSpliter.SplitTextFileWithChar(txtSourceTxtFile.Text, txtFileSavePath.Text, (int)txtCharCount.Value, actAppendText);
                else//按文件个数分割
                    splitFilesName = TextSpliter.SplitTextFileWithFileCount(txtSourceTxtFile.Text, txtFileSavePath.Text, (int)txtFileCount.Value, actAppendText);

                actAppendText("*********分割完成！*********\r\n");

            }
            catch (Exception ex)
            {
                // Only the message is kept, so a failed run still reaches the single closing
                // message box below.
                errMessage = ex.Message;
            }

            // Shown once per run, after success or failure; an empty errMessage gives the plain
            // success text.
            FormCommon.ShowInfo(string.IsNullOrEmpty(errMessage) ? "文件已成功分割！" : string.Format("分割失败！原因是：\n\n{0}", errMessage));
        }
        #endregion
        #region 事件
        /// <summary>
        /// 选择要拆分的文本文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelectSourceTxtFile_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.Title = "选择待分割的文本文件";
                dlg.Filter = "文本文件(*.txt)|*.txt";
                dlg.Multiselect = false;

                // On OK the steps run in this order: path, size and encoding label, save
                // directory, character maximum, then the estimate refresh. The refresh reads
                // txtSourceTxtFile, so the path must be set first.
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    FileInfo fileInfo = new FileInfo(dlg.FileName);
                    txtSourceTxtFile.Text = dlg.FileName;

                    //获取文件大小
                    string sFileSize = FileTool.CountSize(fileInfo.Length);

                    //获取文件编码
                    Encoding encode = TextFileEncodingChecker.GetType(dlg.FileName);
                    // Encoding.Default is reported under the ASCII encoding's name, and any other
                    // detected encoding shows its own name.
                    string sEncoding = encode == Encoding.Default ? Encoding.ASCII.EncodingName : encode.EncodingName;
                    labSourceFileInfo.Text = string.Format("编码方式：{0}  文件大小：{1}({2}字节)", sEncoding, sFileSize, fileInfo.Length);

                    //重置保存目录
                    txtFileSavePath.Text = Path.GetDirectoryName(dlg.FileName);

                    //设定按字数分割文件时字数最大能进行的范围
                    txtCharCount.Maximum = fileInfo.Length;

                    //重新计算预计将生成的文件个数
                    txtCharCount_ValueChanged(sender, e);
                }
            }
            catch (Exception exp)
            {
                FormCommon.Error(exp.Message);
            }
        }

        /// <summary>
        /// 选择保存到的目录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelectDestDir_Click(object sender, EventArgs e)
        {
            try
            {
                FolderBrowserDialog dlg = new FolderBrowserDialog();
                dlg.Description = "选择分割后的文件保存的位置";
                // The dialog opens at the current save directory, which picking a file sets to the
                // source file's folder.
                dlg.SelectedPath = txtFileSavePath.Text;

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    txtFileSavePath.Text = dlg.SelectedPath;
                }
            }
            catch (Exception ex)
            {
                FormCommon.Error(ex.Message);
            }
        }

        /// <summary>
        /// 分割单个文件的字符数值发生变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtCharCount_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                string info = string.Empty;
                // With no source path, the estimate label is simply cleared.
                if (!string.IsNullOrEmpty(txtSourceTxtFile.Text))
                {
                    // The estimate reads the whole file into a string and counts its characters.
                    // For example, 2500 characters at 1000 per file gives (int)(2.5) + 1 = 3
                    // files.
                    int sourceStrLen = TextSpliter.ReadStringFromTextFile(txtSourceTxtFile.Text).Length;
                    info = string.Format("约 {0} 个文件。", (int)(sourceStrLen / txtCharCount.Value) + 1);
                }
                labAboutHowManyFile.Text = info;
            }
            catch (Exception ex)
            {
                FormCommon.Error(ex.Message);
            }
        }

        /// <summary>
        /// 改变拆分文本的方式，按文件个数拆分，还是按文件中字符个数拆分
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtSplitType_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Both radio buttons share this handler, so both boxes are reset from the current
                // state on each change, leaving only the active mode's box editable.
                txtCharCount.Enabled = rbtSplitType_CharCount.Checked;
                txtFileCount.Enabled = rbtSplitType_FileCount.Checked;

            }
            catch (Exception ex)
            {
                FormCommon.Error(ex.Message);
            }
        }

        /// <summary>
        /// 开始分割
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btBeginSplite_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the source file is checked here; the save path is used as it stands.
                if (string.IsNullOrEmpty(txtSourceTxtFile.Text) || !File.Exists(txtSourceTxtFile.Text))
                {
                    FormCommon.ShowInfo("请选择源文件的位置！");
                    return;
                }
                // 正在分割时不再启动第二个线程
                if (this.SplitThread != null && this.SplitThread.IsAlive)
                    return;

                // This comes after the running-thread check, so a click during a split leaves that
                // split's output in place.
                txtProgress.Clear();
                // The thread is kept in SplitThread so the next click can see whether it is still
                // alive.
                this.SplitThread = new Thread(new ThreadStart(this.BeginSplit));
                this.SplitThread.Start();
            }
            catch (Exception ex)
            {
                FormCommon.Error(ex.Message);
            }
        }
        #endregion
    }
}
