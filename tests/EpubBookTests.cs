using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using EBookBuilder;
using EBookBuilder.EPUB;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace Tests
{
    public class EpubBookTests
    {
        private static Dictionary<string, byte[]> MakeAndRead(Book book, out List<ZipEntry> entries)
        {
            string error;
            using (EpubBook epub = new EpubBook(book) { NameStyle = BookNameStyle.BookName })
                Assert.True(epub.MakeBook(out error), error);

            string path = Path.Combine(book.BookFileOutputDir, book.BookName + ".epub");
            Assert.True(File.Exists(path));
            Assert.False(Directory.Exists(Path.Combine(book.TempDir, book.BookGUID)));

            entries = new List<ZipEntry>();
            return TestBooks.ReadZip(path, entries);
        }

        private static string Text(Dictionary<string, byte[]> files, string name)
        {
            return Encoding.UTF8.GetString(files[name]);
        }

        /// <summary>
        /// Checks the package rules every EPUB must keep and returns the spine's idrefs.
        /// </summary>
        private static List<string> CheckPackage(Book book, Dictionary<string, byte[]> files, List<ZipEntry> entries)
        {
            Assert.Equal("mimetype", entries[0].Name);
            Assert.Equal(CompressionMethod.Stored, entries[0].CompressionMethod);
            Assert.Equal("application/epub+zip", Text(files, "mimetype"));
            Assert.Contains("full-path=\"content.opf\"", Text(files, "META-INF/container.xml"));

            XmlDocument opf = new XmlDocument();
            opf.LoadXml(Text(files, "content.opf"));
            XmlNamespaceManager ns = new XmlNamespaceManager(opf.NameTable);
            ns.AddNamespace("o", "http://www.idpf.org/2007/opf");
            ns.AddNamespace("dc", "http://purl.org/dc/elements/1.1/");

            string uidId = opf.DocumentElement.GetAttribute("unique-identifier");
            XmlElement identifier = (XmlElement)opf.SelectSingleNode("//dc:identifier[@id='" + uidId + "']", ns);
            Assert.NotNull(identifier);
            Assert.Equal(book.BookGUID, identifier.InnerText);

            XmlDocument ncx = new XmlDocument();
            ncx.LoadXml(Text(files, "toc.ncx"));
            Assert.Contains("content=\"" + book.BookGUID + "\"", ncx.OuterXml);
            Assert.Equal(book.BookName, ncx.GetElementsByTagName("docTitle")[0].InnerText);

            List<string> hrefs = new List<string>();
            Dictionary<string, string> idToHref = new Dictionary<string, string>();
            foreach (XmlElement item in opf.SelectNodes("//o:manifest/o:item", ns))
            {
                Assert.True(files.ContainsKey(item.GetAttribute("href")), item.GetAttribute("href"));
                hrefs.Add(item.GetAttribute("href"));
                idToHref[item.GetAttribute("id")] = item.GetAttribute("href");
            }
            foreach (string name in files.Keys.Where(n => n != "mimetype" && n != "META-INF/container.xml" && n != "content.opf"))
                Assert.Contains(name, hrefs);

            return opf.SelectNodes("//o:spine/o:itemref", ns).Cast<XmlElement>().Select(e => idToHref[e.GetAttribute("idref")]).ToList();
        }

        [Fact]
        public void TextBookMakesAValidEpubWithItsChapters()
        {
            Book book = TestBooks.TextBook(TestBooks.NewDir());
            book.ChapterList[0].Content += "\r\n<b>粗体</b>与&符号";
            List<ZipEntry> entries;
            var files = MakeAndRead(book, out entries);

            Assert.Equal(new[] { "coverpage.html", "chapter1.html", "chapter2.html" }, CheckPackage(book, files, entries));
            Assert.Contains("<P>第二行</P>", Text(files, "chapter1.html"));
            // Tags in the text are filtered out and the page stays well-formed.
            XmlDocument page = new XmlDocument();
            page.LoadXml(Text(files, "chapter1.html"));
            Assert.Equal("粗体与&符号", page.GetElementsByTagName("P")[2].InnerText);
            Assert.Contains("<h3>第二章</h3>", Text(files, "chapter2.html"));
            Assert.Contains("另一章的正文", Text(files, "chapter2.html"));
            Assert.Contains("<h1>测试书</h1>", Text(files, "coverpage.html"));
        }

        [Fact]
        public void ImageBookCarriesEveryPictureOfEveryChapter()
        {
            Book book = TestBooks.ImageBook(TestBooks.NewDir());
            List<ZipEntry> entries;
            var files = MakeAndRead(book, out entries);

            Assert.Equal(new[] { "coverpage.html", "chapter1.html", "chapter2.html" }, CheckPackage(book, files, entries));
            Assert.Contains("src=\"chapter_0_img_1.jpg\"", Text(files, "chapter1.html"));
            using (Image img = Image.FromStream(new MemoryStream(files["chapter_0_img_1.jpg"])))
                Assert.Equal(new Size(20, 30), img.Size);
            using (Image img = Image.FromStream(new MemoryStream(files["chapter_1_img_0.jpg"])))
                Assert.Equal(new Size(50, 60), img.Size);
        }
    }
}
