/*
 * Holds the settings and chapters of one e-book project: its name, maker, author, content kind,
 * cover bitmap, output and temp directories, project file path, site id and a GUID. The
 * constructor fills every field with a default, and the path defaults are built from the process's
 * current directory. BookSize sums each chapter's ComputeSize on every read, so no total is
 * cached. File names come from the static name-style helper, which the instance overload feeds
 * with BookName and BookIdInWebSite. Dispose releases the cover and the images held by each
 * chapter, then empties the chapter list.
 */
using System;
using System.Security.Policy;
using System.Diagnostics.Contracts;

namespace EBookBuilder
{
    /// <summary>
    /// 这是一本电子书的数据
    /// </summary>
    [Serializable]
    public class Book : IDisposable
    {
        #region Properties

        private string _bookName;
        /// <summary>
        /// 书名
        /// </summary>
        public string BookName
        {
            get { return _bookName; }
            set { _bookName = value; }
        }
        private string _maker;
        /// <summary>
        /// 制作者
        /// </summary>
        public string Maker
        {
            get { return _maker; }
            set { _maker = value; }
        }
        private string _author;
        /// <summary>
        /// 作者
        /// </summary>
        public string Author
        {
            get { return _author; }
            set { _author = value; }
        }
        private BookContentType _contentType;
        /// <summary>
        /// 电子书内容类型
        /// </summary>
        public BookContentType ContentType
        {
            get { return _contentType; }
            set { _contentType = value; }
        }
        private ImageBookType _imageBookType;
        /// <summary>
        /// 如果本电子书是图片电子书，漫画种类型
        /// </summary>
        public ImageBookType ImageBookType
        {
            get { return _imageBookType; }
            set { _imageBookType = value; }
        }
        private System.Drawing.Bitmap _coverImage;
        /// <summary>
        /// 封面图片
        /// </summary>
        public System.Drawing.Bitmap CoverImage
        {
            get { return _coverImage; }
            set { _coverImage = value; }
        }
        private string _bookFileOutputDir;
        /// <summary>
        /// 电子书输出目录
        /// </summary>
        public string BookFileOutputDir
        {
            get { return _bookFileOutputDir; }
            set { _bookFileOutputDir = value; }
        }

        public long BookSize
        {
            get
            {
                // The total is recomputed on each get by adding each chapter's ComputeSize. An
                // empty ChapterList gives 0, and a null ChapterList makes the foreach throw, since
                // nothing guards it.
                long bookSize = 0;
                foreach (Chapter chap in ChapterList)
                {
                    bookSize += chap.ComputeSize();
                }
                return bookSize;
            }
        }

        private string _bookProjectFilePath;
        /// <summary>
        /// 本电子书的工程文件的存储位置
        /// </summary>
        public string BookProjectFilePath
        {
            get { return _bookProjectFilePath; }
            set { _bookProjectFilePath = value; }
        }
        private string _tempDir;
        /// <summary>
        /// 电子书制作用到的临时文件的目录
        /// </summary>
        public string TempDir
        {
            get { return _tempDir; }
            set { _tempDir = value; }
        }
        private ChapterCollection _chapterList;
        /// <summary>
        /// 文章列表，存储电子书的章节
        /// </summary>
        public ChapterCollection ChapterList
        {
            get { return _chapterList; }
            set { _chapterList = value; }
        }
        private int _bookIDInWebSite;
        /// <summary>
        /// 此书在网站上的内部ID
        /// </summary>
        public int BookIdInWebSite
        {
            get { return _bookIDInWebSite; }
            set { _bookIDInWebSite = value; }
        }
        private string _bookGUID;
        /// <summary>
        /// 此书在系统中的GUID值
        /// </summary>
        public string BookGUID
        {
            get { return _bookGUID; }
            set { _bookGUID = value; }
        }
        #endregion

        #region Functions
        /// <summary>
        /// 构造函数
        /// </summary>
        public Book()
        {
            this.BookName = "我的电子书";
            this.Maker = "小书童";
            this.Author = "佚名";
            this.ContentType = BookContentType.Text;
            this.ImageBookType = ImageBookType.漫画;
            this.CoverImage = BookTool.Default_Cover_Model;
            // The path defaults read Environment.CurrentDirectory at construction time, so a book
            // created after the working directory changes gets different paths.
            this.BookFileOutputDir = System.Environment.CurrentDirectory;
            // The project path is built here from the default BookName plus the .book extension.
            // Setting BookName later does not update it.
            this.BookProjectFilePath = System.IO.Path.Combine(System.Environment.CurrentDirectory, string.Format("{0}.book", this.BookName));
            this.ChapterList = new ChapterCollection();
            this.BookIdInWebSite = 0;
            // The "n" format gives 32 hex digits with no hyphens or braces.
            this.BookGUID = Guid.NewGuid().ToString("n");
            // TempData is only a path under the current directory, and the constructor does not
            // create the folder.
            this.TempDir = System.IO.Path.Combine(System.Environment.CurrentDirectory, "TempData");
        }

        /// <summary>
        /// 根据命名风格获得文件名（没有扩展名）
        /// </summary>
        /// <param name="nameStyle"></param>
        /// <returns></returns>
        public string GetBookFileNameWithNameStyle(BookNameStyle nameStyle)
        {
            // Delegates to the static overload, passing this book's name and site id as they are
            // at the time of the call.
            return Book.GetBookFileNameWithNameStyle(this.BookName, this.BookIdInWebSite, nameStyle);
        }

        /// <summary>
        /// 释放电子书对象
        /// </summary>
        public void Dispose()
        {
            // The cover is disposed first, then every image in every chapter's ImageList. After
            // that the list is cleared, so the disposed images can no longer be reached through
            // this book.
            this.CoverImage.Dispose();
            // Nulling the field means later reads of CoverImage see null rather than a disposed
            // bitmap.
            this.CoverImage = null;
            foreach (Chapter chapter in this.ChapterList)
                foreach (System.Drawing.Image image in chapter.ImageList) image.Dispose();
            this.ChapterList.Clear();
        }

        /// <summary>
        /// 根据命名风格获得文件名（没有扩展名）
        /// </summary>
        /// <param name="bookName"></param>
        /// <param name="bookID"></param>
        /// <param name="nameStyle"></param>
        /// <returns></returns>
        public static string GetBookFileNameWithNameStyle(string bookName, int bookID, BookNameStyle nameStyle)
        {
            string fileName = string.Empty;

            // With bookName "Tale" and bookID 42, the styles give these results: BookName gives
            // "Tale", BookID gives "42", BookName_BookID gives "Tale_42" and BookID_BookName gives
            // "42_Tale". Any other enum value falls back to the plain name.
            switch (nameStyle)
            {
                case BookNameStyle.BookName:
                    fileName = bookName;
                    break;
                case BookNameStyle.BookID:
                    fileName = bookID.ToString();
                    break;
                case BookNameStyle.BookName_BookID:
                    // The arguments are passed id first, but the format string puts placeholder
                    // {1}, the name, in front. That yields "Tale_42" for the example above.
                    fileName = string.Format("{1}_{0}", bookID, bookName);
                    break;
                case BookNameStyle.BookID_BookName:
                    fileName = string.Format("{0}_{1}", bookID, bookName);
                    break;
                default:
                    fileName = bookName;
                    break;
            }

            return fileName;
        }
        #endregion
    }
}
