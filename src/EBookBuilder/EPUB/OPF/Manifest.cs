namespace EBookBuilder.EPUB.OPF
{
    /// <summary>
    /// 清单：列出电子书中的所有文件及其媒体类型
    /// </summary>
    public class Manifest
    {
        /// <summary>
        /// 当前正在生成的电子书对象
        /// </summary>
        public Book Book { get; set; }

        public Manifest(Book book)
        {
            this.Book = book;
        }

        private string GetItemText(string id, string href, string mediaType)
        {
            return string.Format("\r\n<item id=\"{0}\" href=\"{1}\" media-type=\"{2}\"/>", id, href, mediaType);
        }

        public override string ToString()
        {
            string manifestText = "\r\n<manifest>";
            manifestText += GetItemText("ncx", "toc.ncx", "application/x-dtbncx+xml");
            manifestText += GetItemText("coverpage", "coverpage.html", "application/xhtml+xml");
            manifestText += GetItemText("cover", "cover.jpg", "image/jpeg");
            manifestText += GetItemText("css", "main.css", "text/css");
            for (int i = 0; i < Book.ChapterList.Count; i++)
            {
                manifestText += GetItemText(string.Format("chapter{0}", i + 1), string.Format("chapter{0}.html", i + 1), "application/xhtml+xml");
                // 图片章节的图片，文件名与EpubChapterTool中的一致
                if (Book.ContentType == BookContentType.Image)
                {
                    for (int j = 0; j < Book.ChapterList[i].ImageList.Count; j++)
                    {
                        string imgName = string.Format("chapter_{0}_img_{1}", i, j);
                        manifestText += GetItemText(imgName, imgName + ".jpg", "image/jpeg");
                    }
                }
            }
            manifestText += "\r\n</manifest>";
            return manifestText;
        }
    }
}
