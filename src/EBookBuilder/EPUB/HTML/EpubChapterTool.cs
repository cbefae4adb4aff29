/*
 * Renders one chapter of a Book as an XHTML page for the EPUB package. Text chapters become a
 * heading plus one <P> for each non-blank line, each line cleaned by ChapterTool.HtmlFilter. Image
 * chapters become centered <img> tags carrying each image's pixel size. ToString fills a fixed
 * page template with the chapter title and this body.
 */
using System;
using System.Collections.Generic;

namespace EBookBuilder.EPUB.HTML
{
    /// <summary>
    /// 章节工具
    /// </summary>
    public class EpubChapterTool
    {
        /// <summary>
        /// 当前的电子书对象
        /// </summary>
        public Book Book { get; set; }

        /// <summary>
        /// 章节的索引
        /// </summary>
        public int ChapterIndex { get; set; }

        /// <summary>
        /// 获取当前的章节对象
        /// </summary>
        public Chapter Chapter
        {
            get
            {
                // The chapter is looked up on every access, so an index outside Book.ChapterList
                // throws here, not in the constructor.
                return this.Book.ChapterList[this.ChapterIndex];
            }
        }

        public EpubChapterTool(Book book, int chapterIndex)
        {
            this.Book = book;
            this.ChapterIndex = chapterIndex;
        }


        /// <summary>
        /// 将文字转换到html
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private string ConvertTextToHTML(string text)
        {
            string[] newLineCodeArray = new string[] { 
                    "\r\n", "\r", "\n", 
                    "<BR>", "<BR/>", "<BR />", 
                    "<br>", "<br/>", "<br />" };
            string[] textLines = text.Split(newLineCodeArray, StringSplitOptions.RemoveEmptyEntries);
            string output = string.Empty;
            foreach (string textLine in textLines)
            {
                string html = EBookBuilder.ChapterTool.HtmlFilter(textLine);
                // Blankness is judged on the raw line, so a line made only of tags still yields an
                // empty <P></P>.
                if (string.IsNullOrEmpty(textLine.Trim())) continue;

                // Each non-blank line becomes one paragraph of the filtered text, its ampersands
                // escaped so the page stays well-formed XHTML.
                output += string.Format("\r\n<P>{0}</P>", html.TrimEnd().Replace("&", "&amp;"));
            }

            return output;
        }

        private string ConvertImageListToHTML(List<System.Drawing.Image> imgList)
        {
            // Image names use the chapter index and the zero-based image position: with
            // ChapterIndex 2, a second image of 640x480 gives chapter_2_img_1.jpg with width 640px
            // and height 480px.
            string imgPre = "\r\n<div style=\"text-align:center\"><img src=\"chapter_{0}_img_{1}.jpg\" width=\"{2}px\" height=\"{3}px\" align=\"center\"/></div>";

            string output = string.Empty;
            for (int i = 0; i < imgList.Count; i++)
            {
                System.Drawing.Image img = imgList[i];
                output += string.Format(imgPre, this.ChapterIndex, i, img.Width, img.Height);
            }
            return output;
        }

        public override string ToString()
        {
            // The template keeps placeholders {0} to {4} and is formatted once at the end; the
            // chapter body goes in as an argument, so braces in chapter text are not read as
            // placeholders.
            string html = "<html xmlns=\"http://www.w3.org/1999/xhtml\" xml:lang=\"zh-CN\">";
            html += "\r\n<head>";
            html += "\r\n<meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\" />";
            html += "\r\n<meta name=\"provider\" content=\"{0}\"/>";
            html += "\r\n<meta name=\"builder\" content=\"{1}\"/>";
            html += "\r\n<meta name=\"right\" content=\"{2}\"/>";
            html += "\r\n<link rel=\"stylesheet\" type=\"text/css\" href=\"main.css\"/>";
            html += "\r\n<title>{3}</title>";
            html += "\r\n</head>";
            html += "\r\n<body>";
            // Only text books repeat the title as an <h3>; image pages show just the images.
            if (this.Book.ContentType == BookContentType.Text)
                html += "\r\n<h3>{3}</h3>";
            html += "{4}";
            html += "\r\n</body>";
            html += "\r\n</html>";
            html = string.Format(html, "小书童",
                                        "http://www.bookmaker-site.example/",
                                        "本电子书由小书童生成，更多详情请访问 http://www.bookmaker-site.example/",
                                        this.Chapter.Title,
                                   this.Book.ContentType == BookContentType.Text ?
                                   ConvertTextToHTML(this.Chapter.Content) :
                                   ConvertImageListToHTML(this.Chapter.ImageList));


            return html;
        }
    }
}
