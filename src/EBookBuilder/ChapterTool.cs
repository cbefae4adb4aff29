/*
 * Turns source files into Chapter objects and strips HTML out of text. Each text or image file
 * becomes one chapter titled with its file name minus the extension. An optional callback receives
 * the number of files done and the total after each file. HtmlFilter works line by line, removing
 * tags and decoding a few entities, and the EPUB page builder also calls it once per line.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace EBookBuilder
{
    /// <summary>
    /// 章节工具
    /// </summary>
    public class ChapterTool
    {
        /// <summary>
        /// 通过txt文件获取章节
        /// </summary>
        /// <param name="txtFilePathArray">txt文件路径数组</param>
        public static List<Chapter> ReadChapterFromTxtFile(string[] txtFilePathArray, Action<int, int> readProgress = null)
        {
            List<Chapter> chapterList = new List<Chapter>();
            for (int i = 0; i < txtFilePathArray.Length; i++)
            {
                // There is no try block here, so a missing or unreadable file throws out of the
                // method and the chapters read so far are lost with it.
                using (FileStream fileStream = new FileStream(txtFilePathArray[i], FileMode.Open, FileAccess.Read))
                {
                    //文件编码
                    Encoding fileEncoding = TextFileEncodingChecker.GetType(txtFilePathArray[i]);

                    // The reader decodes with the encoding detected for this file, not a fixed
                    // one, and the whole file becomes the chapter's content.
                    using (StreamReader sr = new StreamReader(fileStream, fileEncoding))
                    {
                        Chapter c = new Chapter();
                        c.Title = Path.GetFileNameWithoutExtension(txtFilePathArray[i]);
                        c.Content = sr.ReadToEnd();
                        chapterList.Add(c);
                    }
                }
                if (readProgress != null)
                {
                    // The count is one-based: after the third of ten files the callback gets (3,
                    // 10).
                    readProgress(i + 1, txtFilePathArray.Length);
                }
            }
            return chapterList;
        }

        /// <summary>
        /// 通过文件列表加载图片章节
        /// </summary>
        /// <param name="imageFileArray">图片文件列表</param>
        /// <returns></returns>
        public static List<Chapter> ReadChapterFromImageFile(string[] imageFileArray, Action<int, int> readProgress = null)
        {
            List<Chapter> chapterList = new List<Chapter>();
            for (int i = 0; i < imageFileArray.Length; i++)
            {
                // A failure to open the file or to cast it to Bitmap is swallowed below, so that
                // file is skipped and the returned list can be shorter than the input array.
                try
                {
                    System.Drawing.Bitmap bitmap = (System.Drawing.Bitmap)
                        ImageTool.OpenImageFromFile(imageFileArray[i]);
                    Chapter c = new Chapter();
                    c.Title = Path.GetFileNameWithoutExtension(imageFileArray[i]);
                    // The chapter keeps a reference to the bitmap, so it is not disposed here.
                    c.ImageList.Add(bitmap);

                    chapterList.Add(c);
                }
                catch { }

                // Progress is reported even for a skipped file, so the count still reaches the
                // total.
                if (readProgress != null)
                {
                    readProgress(i + 1, imageFileArray.Length);
                }
            }

            return chapterList;
        }

        /// <summary>
        /// HTML内容过滤器
        /// </summary>
        /// <param name="sourceString">要过滤的字符串</param>
        /// <returns></returns>
        public static string HtmlFilter(string sourceString)
        {
            string[] newLineCodeArray = new string[]{
                    "\r\n", "\r", "\n",
                    "<BR>", "<BR/>", "<BR />",
                    "<br>", "<br/>", "<br />" };
            // Line breaks and every listed <br> spelling split the text, and empty pieces are
            // dropped, so blank lines disappear from the output.
            string[] textLines = sourceString.Split(newLineCodeArray, StringSplitOptions.RemoveEmptyEntries);

            System.Text.StringBuilder outputText = new StringBuilder();
            foreach (string OriTextLine in textLines)
            {
                string textLine = OriTextLine;

                //格式化html代码
                textLine = System.Text.RegularExpressions.Regex.Replace(textLine, @"<script[^>]*?>.*?</script>", "", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                // Removes any remaining tag that opens and closes on this line; a tag split across
                // lines is not matched here, but it loses its brackets further down.
                textLine = System.Text.RegularExpressions.Regex.Replace(textLine, @"<(.[^>]*)>", "", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                textLine = System.Text.RegularExpressions.Regex.Replace(textLine, @"([\r\n])[\s]+", "", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                textLine = System.Text.RegularExpressions.Regex.Replace(textLine, @"-->", "", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                // The start of a comment wipes everything after it on the same line, while a lone
                // '-->' was already removed just above.
                textLine = System.Text.RegularExpressions.Regex.Replace(textLine, @"<!--.*", "", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                textLine = System.Text.RegularExpressions.Regex.Replace(textLine, @"&(quot|#34);", "\"", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                // Because &amp; is decoded before &lt; and &gt;, text such as '&amp;lt;' ends up
                // as '<' and is then dropped along with the other brackets.
                textLine = System.Text.RegularExpressions.Regex.Replace(textLine, @"&(amp|#38);", "&", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                textLine = System.Text.RegularExpressions.Regex.Replace(textLine, @"&(lt|#60);", "<", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                textLine = System.Text.RegularExpressions.Regex.Replace(textLine, @"&(gt|#62);", ">", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                textLine = System.Text.RegularExpressions.Regex.Replace(textLine, @"&(nbsp|#160);", "   ", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                textLine = System.Text.RegularExpressions.Regex.Replace(textLine, @"&(iexcl|#161);", "\xa1", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                textLine = System.Text.RegularExpressions.Regex.Replace(textLine, @"&(cent|#162);", "\xa2", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                textLine = System.Text.RegularExpressions.Regex.Replace(textLine, @"&(pound|#163);", "\xa3", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                textLine = System.Text.RegularExpressions.Regex.Replace(textLine, @"&(copy|#169);", "\xa9", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                // Numeric entities that were not decoded above are deleted, so '&#8212;' simply
                // vanishes.
                textLine = System.Text.RegularExpressions.Regex.Replace(textLine, @"&#(\d+);", "", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                // Strips every bracket still left, including those produced from &lt; and &gt;.
                textLine = textLine.Replace("<", "");
                textLine = textLine.Replace(">", "");
                textLine = textLine.Replace("\r\n", "");

                // AppendLine ends each kept line with the platform newline, so the result always
                // ends with a newline.
                outputText.AppendLine(textLine);
            }
            return outputText.ToString();
        }
    }
}
