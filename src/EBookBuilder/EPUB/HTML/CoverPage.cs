using System;

namespace EBookBuilder.EPUB.HTML
{
    /// <summary>
    /// 封面页
    /// </summary>
    public class CoverPage
    {
        #region Public Properties

        /// <summary>
        /// 电子书
        /// </summary>
        public Book Book { get; set; }

        #endregion


        #region Constructors
        /// <summary>
        /// 实例化 <seealso cref="CoverPage"/> 类的新实例
        /// </summary>
        /// <param name="book">电子书</param>
        public CoverPage(Book book)
        {
            this.Book = book;
        }
        #endregion


        #region 重写父类方法

        /// <summary>
        /// 重写ToString()方法 返回当前唯一实例的HTML文本格式文件数据对象的字符串表示形式
        /// <remarks>主要按照格式生成该本电子书的"封面页"HTML格式文件</remarks>
        /// </summary>
        /// <returns>此 <seealso cref="CoverPage"/> 唯一实例的HTML格式字符串表示形式</returns>
        /// <example>
        /// <code>
        /// Book book = new Book(
        /// "电子书名", "作者",
        /// new Chapter("章节名-1","章节正文-1"),
        /// new Chapter("章节名-2","章节正文-2"),
        /// new Chapter("章节名-3","章节正文-3")
        /// );
        /// 
        /// CoverPage cp = new CoverPage(book);
        /// string htmlTxt = cp.ToString();//获取HTML文本格式字符串
        /// </code>
        /// </example>
        public override string ToString()
        {
            // Placeholders {0} to {4} are filled by string.Format below, so any brace added to
            // this markup must be doubled. The image and stylesheet are referenced by bare names,
            // so cover.jpg and main.css must sit beside this page in the book.
            string html = "<html xmlns=\"http://www.w3.org/1999/xhtml\" xml:lang=\"zh-CN\">";
            html += "\r\n<head>";
            html += "\r\n<meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\" />";
            html += "\r\n<meta name=\"provider\" content=\"{0}\"/>";
            html += "\r\n<meta name=\"builder\" content=\"{1}\"/>";
            html += "\r\n<meta name=\"right\" content=\"{2}\"/>";
            html += "\r\n<link rel=\"stylesheet\" type=\"text/css\" href=\"main.css\"/>";
            html += "\r\n<title>bookcover</title>";
            html += "\r\n</head>";
            html += "\r\n<body>";
            html += "\r\n<div>";
            html += "\r\n<div style=\"text-align:center\"><img class=\"cover\" src=\"cover.jpg\"/></div>";
            html += "\r\n<h1>{3}</h1>";
            html += "\r\n<h2>{4}</h2>";
            html += "\r\n</div>";
            html += "\r\n</body>";
            html += "\r\n</html>";

            // Book must be set, because a null Book throws here. The book name becomes the h1
            // heading and the author the h2.
            html = string.Format(html,
                "小书童",
                "http://www.zalvito.com/",
                "本电子书由小书童生成，更多详情请访问 http://www.zalvito.com/",
                this.Book.BookName, this.Book.Author);

            return html;
        }

        #endregion
    }
}
