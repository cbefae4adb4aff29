namespace EBookBuilder.EPUB.OPF
{
    /// <summary>
    /// 阅读顺序：封面页，然后按顺序的各章节
    /// </summary>
    public class Spine
    {
        /// <summary>
        /// 当前正在生成的电子书对象
        /// </summary>
        public Book Book { get; set; }

        public Spine(Book book)
        {
            this.Book = book;
        }

        public override string ToString()
        {
            string spineText = "\r\n<spine toc=\"ncx\">";
            spineText += "\r\n<itemref idref=\"coverpage\"/>";
            for (int i = 0; i < Book.ChapterList.Count; i++)
            {
                spineText += string.Format("\r\n<itemref idref=\"chapter{0}\"/>", i + 1);
            }
            spineText += "\r\n</spine>";
            return spineText;
        }
    }
}
