/*
 * Edits a chapter's plain text. TextContent reads and writes the Text of a docked, multiline,
 * scrollable text box, so the control holds no separate copy of the content.
 */
using System.Windows.Forms;

using Com.PriveFen.Model.NovleBook;
using 小书童.Common;

namespace 小书童.UC
{
    /// <summary>
    /// 文本章节编辑器
    /// </summary>
    public partial class UC_TextChapterEditor : ChapterContentEditor
    {
        #region 属性
        /// <summary>
        /// 文本章节内容
        /// </summary>
        public string TextContent { get { return txtContent.Text; } set { txtContent.Text = value; } }
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造
        /// </summary>
        public UC_TextChapterEditor()
        {
            InitializeComponent();
        }
        #endregion
    }
}
