using System;
using System.IO;
using System.Text;
using EBookBuilder.EPUB.HTML;

namespace EBookBuilder.EPUB
{
    /// <summary>
    /// 生成EPUB格式的电子书。在以电子书GUID命名的临时目录中写出各文件，打包后删除临时目录。
    /// </summary>
    public class EpubBook : BookOperater, IDisposable
    {
        #region Constructors

        public EpubBook() : this(null) { }
        public EpubBook(Book book)
        {
            this.Book = book;
        }

        #endregion

        #region Public Methods

        public override bool MakeBook(out string errorInfo)
        {
            errorInfo = string.Empty;

            if (Book == null)
            {
                errorInfo = "尚未指定电子书对象“Book”！";
                return false;
            }

            SendAction(string.Format("开始生成电子书《{0}》...", Book.BookName), false);
            ShowProgressPercent(0);

            string workDir = Path.Combine(Book.TempDir, Book.BookGUID);
            try
            {
                if (Directory.Exists(workDir))
                    Directory.Delete(workDir, true);
                Directory.CreateDirectory(Path.Combine(workDir, "META-INF"));

                OpfTool opf = OpfTool.CreateOpf(Book);
                opf.MetaData.Identifier = Book.BookGUID;

                WriteText(workDir, "mimetype", "application/epub+zip");
                WriteText(workDir, "META-INF/container.xml",
                    "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" +
                    "\r\n<container version=\"1.0\" xmlns=\"urn:oasis:names:tc:opendocument:xmlns:container\">" +
                    "\r\n<rootfiles>" +
                    "\r\n<rootfile full-path=\"content.opf\" media-type=\"application/oebps-package+xml\"/>" +
                    "\r\n</rootfiles>" +
                    "\r\n</container>");
                WriteText(workDir, "content.opf", opf.ToString());
                WriteText(workDir, "toc.ncx",
                    "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" +
                    "\r\n<!DOCTYPE ncx PUBLIC \"-//NISO//DTD ncx 2005-1//EN\" \"http://www.daisy.org/z3986/2005/ncx-2005-1.dtd\">" +
                    "\r\n<ncx xmlns=\"http://www.daisy.org/z3986/2005/ncx/\" version=\"2005-1\">" +
                    "\r\n<head>" +
                    string.Format("\r\n<meta name=\"dtb:uid\" content=\"{0}\"/>", opf.MetaData.Identifier) +
                    "\r\n<meta name=\"dtb:depth\" content=\"1\"/>" +
                    "\r\n<meta name=\"dtb:totalPageCount\" content=\"0\"/>" +
                    "\r\n<meta name=\"dtb:maxPageNumber\" content=\"0\"/>" +
                    "\r\n</head>" +
                    string.Format("\r\n<docTitle><text>{0}</text></docTitle>", Book.BookName) +
                    new NCX.NavMap(Book).ToString() +
                    "\r\n</ncx>");
                WriteText(workDir, "coverpage.html", new CoverPage(Book).ToString());
                WriteText(workDir, "main.css",
                    "body { font-family: serif; line-height: 1.6; margin: 0 5%; }" +
                    "\r\nh1, h2, h3 { text-align: center; }" +
                    "\r\nP { text-indent: 2em; margin: 0.3em 0; }" +
                    "\r\nimg.cover { max-width: 100%; }");
                ImageTool.SaveImageToFile(Book.CoverImage, Path.Combine(workDir, "cover.jpg"), System.Drawing.Imaging.ImageFormat.Jpeg);
                ShowProgressPercent(20);

                for (int i = 0; i < Book.ChapterList.Count; i++)
                {
                    WriteText(workDir, string.Format("chapter{0}.html", i + 1), new EpubChapterTool(Book, i).ToString());
                    if (Book.ContentType == BookContentType.Image)
                    {
                        for (int j = 0; j < Book.ChapterList[i].ImageList.Count; j++)
                        {
                            ImageTool.SaveImageToFile(Book.ChapterList[i].ImageList[j],
                                Path.Combine(workDir, string.Format("chapter_{0}_img_{1}.jpg", i, j)),
                                System.Drawing.Imaging.ImageFormat.Jpeg);
                        }
                    }
                    ShowProgressPercent(20 + 60 * (i + 1) / Book.ChapterList.Count);
                }
                ShowProgressPercent(80);

                string epubPath = string.Format("{0}\\{1}.epub", this.Book.BookFileOutputDir, this.Book.GetBookFileNameWithNameStyle(NameStyle));
                string saveDirPath = Path.GetDirectoryName(epubPath);
                if (!Directory.Exists(saveDirPath))
                    Directory.CreateDirectory(saveDirPath);
                if (File.Exists(epubPath))
                    File.Delete(epubPath);
                ZipTool.ZipEpub(workDir, epubPath);
                ShowProgressPercent(100);

                SendAction("成功生成电子书！ " + Path.GetFileName(epubPath), false);
            }
            catch (Exception ex)
            {
                errorInfo = ex.Message;
                SendAction("生成电子书失败！原因是： " + ex.Message, false);
                return false;
            }
            finally
            {
                try
                {
                    if (Directory.Exists(workDir))
                        Directory.Delete(workDir, true);
                }
                catch (Exception ex)
                {
                    SendAction(string.Format("清理垃圾文件出错！{0}", ex.Message), true);
                }
            }
            return true;
        }

        /// <summary>
        /// 释放资源（本类不持有资源）
        /// </summary>
        public void Dispose()
        {
        }

        #endregion

        #region Private Methods

        private static void WriteText(string workDir, string name, string text)
        {
            File.WriteAllText(Path.Combine(workDir, name), text, new UTF8Encoding(false));
        }

        #endregion
    }
}
