using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using EBookBuilder;
using ICSharpCode.SharpZipLib.Zip;

// The UI tests each run a message loop, and two tests share the saved batch settings.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Books and folders the tests build on.
    /// </summary>
    internal static class TestBooks
    {
        public static string NewDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "xst_tests", Guid.NewGuid().ToString("n"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// Reads every entry of a zip file (an EPUB or APK) by name; entries, when given, gets them in
        /// their order in the file.
        /// </summary>
        public static Dictionary<string, byte[]> ReadZip(string path, List<ZipEntry> entries = null)
        {
            Dictionary<string, byte[]> files = new Dictionary<string, byte[]>();
            using (ZipFile zip = new ZipFile(path))
                foreach (ZipEntry e in zip)
                    using (Stream s = zip.GetInputStream(e))
                    using (MemoryStream ms = new MemoryStream())
                    {
                        if (entries != null) entries.Add(e);
                        s.CopyTo(ms);
                        files[e.Name] = ms.ToArray();
                    }
            return files;
        }

        public static Bitmap Picture(int w, int h, Color color)
        {
            Bitmap bmp = new Bitmap(w, h);
            using (Graphics g = Graphics.FromImage(bmp)) g.Clear(color);
            return bmp;
        }

        public static Book TextBook(string dir)
        {
            Book book = new Book { BookName = "测试书", Author = "作者甲", TempDir = Path.Combine(dir, "TempData"), BookFileOutputDir = Path.Combine(dir, "out") };
            book.ChapterList.Add(new Chapter("第一章", "第一行\r\n第二行"));
            book.ChapterList.Add(new Chapter("第二章", "另一章的正文"));
            return book;
        }

        /// <summary>
        /// Saves a text book under each name as a project in dir and returns their paths.
        /// </summary>
        public static List<string> SaveTextProjects(string dir, params string[] names)
        {
            List<string> paths = new List<string>();
            foreach (string name in names)
            {
                Book book = TextBook(dir);
                book.BookName = name;
                string path = Path.Combine(dir, name + ".book");
                Xunit.Assert.Equal(string.Empty, BookTool.SaveProject(book, ref path));
                paths.Add(path);
            }
            return paths;
        }

        public static Book ImageBook(string dir)
        {
            Book book = TextBook(dir);
            book.ChapterList.Clear();
            book.ContentType = BookContentType.Image;
            book.ImageBookType = ImageBookType.杂志;
            Chapter c1 = new Chapter("图一", "");
            c1.ImageList.Add(Picture(40, 30, Color.Red));
            c1.ImageList.Add(Picture(20, 30, Color.Blue));
            Chapter c2 = new Chapter("图二", "");
            c2.ImageList.Add(Picture(50, 60, Color.Green));
            book.ChapterList.Add(c1);
            book.ChapterList.Add(c2);
            return book;
        }
    }
}
