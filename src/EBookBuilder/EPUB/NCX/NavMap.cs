/*
 * Builds the NCX <navMap> table of contents for the EPUB: a cover entry followed by one entry for
 * each chapter, in list order.
 */
namespace EBookBuilder.EPUB.NCX
{
    /// <summary>
    /// 目录树
    /// </summary>
    public class NavMap
    {
        /// <summary>
        /// 当前正在生成的电子书对象
        /// </summary>
        public Book Book { get; set; }

        public NavMap(Book book)
        {
            this.Book = book;
        }

        /// <summary>
        /// 根据提供的信息返回一个navPoint
        /// </summary>
        /// <returns></returns>
        private string GetNavPointText(string id, int playOrder, string chapterTitle, string htmlFileName)
        {
            //<navPoint id="chapter1" playOrder="1">
            //    <navLabel><text>第一章</text></navLabel>
            //    <content src="chapter1.html"/>
            //</navPoint>
            string navPointText = "\r\n<navPoint id=\"{0}\" playOrder=\"{1}\">";
            navPointText += "\r\n<navLabel><text>{2}</text></navLabel>";
            navPointText += "\r\n<content src=\"{3}\"/>";
            navPointText += "\r\n</navPoint>";

            // Fills the id, play order, label and content file, in that order, into the navPoint
            // template.
            navPointText=string.Format(navPointText, id, playOrder, chapterTitle, htmlFileName);
            return navPointText;
        }

        public override string ToString()
        {
            string navMapText = "\r\n<navMap>";
            
            // The cover always gets playOrder 0, so the chapters, numbered from 1, follow it.
            navMapText += GetNavPointText("coverpage", 0, "封面", "coverpage.html");

            for (int i = 0; i < Book.ChapterList.Count; i++)
            {
                Chapter c = Book.ChapterList[i];
                // The chapter at list index i gets id chapter{i+1}, playOrder i+1 and file
                // chapter{i+1}.html, so index 0 becomes chapter1 and chapter1.html. The title is
                // inserted as given.
                navMapText += GetNavPointText(string.Format("chapter{0}", i + 1),
                                             i + 1, c.Title, string.Format("chapter{0}.html", i + 1));

            }

            navMapText += "\r\n</navMap>";

            return navMapText;
        }
    }
}
