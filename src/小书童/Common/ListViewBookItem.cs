using System.Windows.Forms;

namespace 小书童.Common
{
    /// <summary>
    ///     资源管理列表的项
    /// </summary>
    public class ListViewBookItem : ListViewItem
    {
        /// <summary>
        ///     项的工程文件路径
        /// </summary>
        public string BookProjectFilePath { get; set; }

        /// <summary>
        ///     项的名称
        /// </summary>
        public string BookName { get; set; }

        /// <summary>
        ///     项对应的Id
        /// </summary>
        public int BookId { get; set; }
    }
}
