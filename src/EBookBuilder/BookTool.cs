using System;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using EBookBuilder.EBookResources;

namespace EBookBuilder
{
    /// <summary>
    /// 电子书项目工具：默认封面、打开和保存项目文件（*.book，Book对象的二进制序列化）
    /// </summary>
    public static class BookTool
    {
        private const string ProjectFileFilter = "电子书项目文件(*.book)|*.book";

        /// <summary>
        /// 默认封面（每次返回新的Bitmap，因为Book.Dispose会释放它的封面）
        /// </summary>
        public static Bitmap Default_Cover_Model
        {
            get { return ImageTool.ReadImageFromBytes(EBookResourceManager.GetBytes("Default_Cover_Model")); }
        }

        /// <summary>
        /// 从项目文件打开电子书，文件不是电子书项目时抛出异常
        /// </summary>
        /// <param name="path">项目文件路径</param>
        public static Book OpenProject(string path)
        {
            object obj;
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                obj = new BinaryFormatter().Deserialize(fs);
            }
            Book book = obj as Book;
            if (book == null)
                throw new Exception("无法识别此电子书项目!");
            book.BookProjectFilePath = path;
            return book;
        }

        /// <summary>
        /// 让用户选择一个项目文件并打开，用户取消时返回null
        /// </summary>
        /// <param name="path">选择的项目文件路径</param>
        public static Book OpenProject(out string path)
        {
            path = string.Empty;
            using (OpenFileDialog fd = new OpenFileDialog())
            {
                fd.Filter = ProjectFileFilter;
                fd.Title = "打开电子书项目";
                if (fd.ShowDialog() != DialogResult.OK)
                    return null;
                path = fd.FileName;
            }
            return OpenProject(path);
        }

        /// <summary>
        /// 保存电子书项目，路径为空时让用户选择保存位置
        /// </summary>
        /// <param name="book">电子书</param>
        /// <param name="path">项目文件路径</param>
        /// <returns>成功返回空字符串，用户取消选择保存位置时返回提示信息；写入出错时抛出异常</returns>
        public static string SaveProject(Book book, ref string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                using (SaveFileDialog fd = new SaveFileDialog())
                {
                    fd.Filter = ProjectFileFilter;
                    fd.Title = "保存电子书项目";
                    fd.FileName = book.BookName;
                    if (fd.ShowDialog() != DialogResult.OK)
                        return "没有选择保存位置！";
                    path = fd.FileName;
                }
            }
            string dir = Path.GetDirectoryName(Path.GetFullPath(path));
            if (!Directory.Exists(dir))
                Directory.CreateDirectory(dir);
            book.BookProjectFilePath = path;
            using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                new BinaryFormatter().Serialize(fs, book);
            }
            return string.Empty;
        }
    }
}
