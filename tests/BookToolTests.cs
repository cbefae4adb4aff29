using System;
using System.Drawing;
using System.IO;
using System.Text;
using EBookBuilder;
using Xunit;

namespace Tests
{
    public class BookToolTests
    {
        [Fact]
        public void SavedProjectOpensWithChaptersPicturesCoverAndType()
        {
            string dir = TestBooks.NewDir();
            Book book = TestBooks.ImageBook(dir);
            book.CoverImage = TestBooks.Picture(33, 44, Color.Yellow);
            string path = Path.Combine(dir, "书.book");

            Assert.Equal(string.Empty, BookTool.SaveProject(book, ref path));
            Book opened = BookTool.OpenProject(path);

            Assert.Equal(path, opened.BookProjectFilePath);
            Assert.Equal(BookContentType.Image, opened.ContentType);
            Assert.Equal(ImageBookType.杂志, opened.ImageBookType);
            Assert.Equal(new[] { "图一", "图二" }, new[] { opened.ChapterList[0].Title, opened.ChapterList[1].Title });
            Assert.Equal(2, opened.ChapterList[0].ImageList.Count);
            Assert.Equal(new Size(20, 30), opened.ChapterList[0].ImageList[1].Size);
            Assert.Equal(new Size(33, 44), opened.CoverImage.Size);
        }

        [Fact]
        public void NonProjectFileIsRefused()
        {
            string path = Path.Combine(TestBooks.NewDir(), "x.book");
            File.WriteAllText(path, "不是项目");
            Assert.ThrowsAny<Exception>(() => BookTool.OpenProject(path));
        }

        [Fact]
        public void TextChaptersReadUtf8WithAndWithoutBomAndGbk()
        {
            string dir = TestBooks.NewDir();
            string withBom = Path.Combine(dir, "有BOM.txt");
            string noBom = Path.Combine(dir, "无BOM.txt");
            File.WriteAllText(withBom, "中文内容一", new UTF8Encoding(true));
            File.WriteAllText(noBom, "中文内容二", new UTF8Encoding(false));
            string gbk = Path.Combine(dir, "国标.txt");
            File.WriteAllText(gbk, "中文内容三", Encoding.GetEncoding("GBK"));

            var chapters = ChapterTool.ReadChapterFromTxtFile(new[] { withBom, noBom, gbk });

            Assert.Equal("有BOM", chapters[0].Title);
            Assert.Equal("中文内容一", chapters[0].Content);
            Assert.Equal("中文内容二", chapters[1].Content);
            Assert.Equal("中文内容三", chapters[2].Content);
        }

        [Fact]
        public void BatchSettingsComeBackAfterSaving()
        {
            MakeBookConfig config = MakeBookConfig.LoadConfig();
            config.MaxThreadCount = 3;
            config.MakeAPK = false;
            config.BookOutputDir = TestBooks.NewDir();
            config.NameStyle = BookNameStyle.BookID_BookName;
            try
            {
                MakeBookConfig.SaveConfig(config, "");
                MakeBookConfig loaded = MakeBookConfig.LoadConfig();
                Assert.Equal(3, loaded.MaxThreadCount);
                Assert.False(loaded.MakeAPK);
                Assert.True(loaded.MakeEPUB);
                Assert.Equal(config.BookOutputDir, loaded.BookOutputDir);
                Assert.Equal(BookNameStyle.BookID_BookName, loaded.NameStyle);
            }
            finally
            {
                File.Delete(MakeBookConfig.DefaultConfigPath);
            }
        }
    }
}
