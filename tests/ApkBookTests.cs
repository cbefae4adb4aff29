using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using EBookBuilder;
using EBookBuilder.APK;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace Tests
{
    public class ApkBookTests
    {
        private static string MakeApk(Book book)
        {
            string error;
            StringBuilder log = new StringBuilder();
            using (ApkBook apk = new ApkBook(book) { NameStyle = BookNameStyle.BookName })
            {
                apk.BookAction += msg => log.AppendLine(msg);
                Assert.True(apk.MakeBook(out error), log.ToString());
            }
            string path = Path.Combine(book.BookFileOutputDir, book.BookName + ".apk");
            Assert.True(File.Exists(path));
            Assert.False(Directory.Exists(Path.Combine(book.TempDir, "APK_MODEL_" + book.BookGUID)));
            Assert.Empty(Directory.GetFiles(Path.Combine(book.TempDir, "APK_Zips"), book.BookGUID + "*"));
            return path;
        }

        private static Dictionary<string, byte[]> ReadSignedApk(string path)
        {
            Dictionary<string, byte[]> files = TestBooks.ReadZip(path);
            Assert.Contains(files.Keys, n => n.StartsWith("META-INF/") && n.EndsWith(".SF"));
            Assert.Contains(files.Keys, n => n.StartsWith("META-INF/") && n.EndsWith(".RSA"));
            return files;
        }

        private static string Badging(string apkPath)
        {
            ProcessStartInfo info = new ProcessStartInfo("aapt", "dump badging \"" + apkPath + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                StandardOutputEncoding = Encoding.UTF8
            };
            using (Process p = Process.Start(info))
            {
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output;
            }
        }

        [Fact]
        public void TextBookBecomesASignedApkWithContentAndChapterOffsets()
        {
            // Its temporary and output folders have Chinese characters in their path.
            Book book = TestBooks.TextBook(Path.Combine(TestBooks.NewDir(), "书童工作"));
            string path = MakeApk(book);
            var files = ReadSignedApk(path);

            string expected = ChapterTool.HtmlFilter(book.ChapterList[0].Content) + ChapterTool.HtmlFilter(book.ChapterList[1].Content);
            Assert.Equal(expected, Encoding.UTF8.GetString(files["assets/book_content.txt"]).TrimStart('\uFEFF'));

            XmlDocument info = new XmlDocument();
            info.LoadXml(Encoding.UTF8.GetString(files["assets/chapterInfo.xml"]).TrimStart('\uFEFF'));
            var chapters = info.GetElementsByTagName("chapter").Cast<XmlElement>().ToList();
            Assert.Equal(2, chapters.Count);
            Assert.Equal("第二章", chapters[1]["title"].InnerText);
            // "第一行\n第二行\n" is 14 GBK bytes, "另一章的正文\n" 13.
            Assert.Equal(new[] { "0", "14", "14", "27" },
                new[] { chapters[0]["begin"].InnerText, chapters[0]["end"].InnerText, chapters[1]["begin"].InnerText, chapters[1]["end"].InnerText });

            Assert.Contains("package: name='com.jalvovex.read" + book.BookGUID + "'", Badging(path));
        }

        [Fact]
        public void PictureBookApkHoldsOnePicturePerChapterAndTheBookName()
        {
            Book book = TestBooks.ImageBook(TestBooks.NewDir());
            string path = MakeApk(book);
            var files = ReadSignedApk(path);

            Assert.True(files.ContainsKey("assets/1/1.jpg"));
            Assert.True(files.ContainsKey("assets/1/2.jpg"));
            string badging = Badging(path);
            Assert.Contains("package: name='com.cartoon.read_" + book.BookGUID + "'", badging);
            Assert.Contains("application-label:'测试书'", badging);
        }

        [Fact]
        public void NoBookFailsWithItsMessage()
        {
            string error;
            Assert.False(new ApkBook().MakeBook(out error));
            Assert.Equal("尚未指定电子书对象“Book”！", error);
        }
    }
}
