using System.IO;
using EBookBuilder;
using Xunit;

namespace Tests
{
    public class BatchMakerTests
    {
        [Fact]
        public void MakesApkEpubCoverAndThumbnailNamedByStyle()
        {
            string dir = TestBooks.NewDir();
            Book book = TestBooks.TextBook(dir);
            book.BookIdInWebSite = 12;
            MakeBookConfig config = new MakeBookConfig
            {
                BookOutputDir = Path.Combine(dir, "output"),
                TempFilesDir = Path.Combine(dir, "temp"),
                NameStyle = BookNameStyle.BookName_BookID
            };
            string finished = null;
            EBookBatchMaker maker = new EBookBatchMaker();
            maker.OnFinishBookMake += (b, msg, ms) => finished = msg;

            maker.MakeBook(book, config);

            Assert.Equal("APK:成功 EPUB:成功 ", finished);
            Assert.True(File.Exists(Path.Combine(dir, "output", "测试书_12.apk")));
            Assert.True(File.Exists(Path.Combine(dir, "output", "测试书_12.epub")));
            Assert.True(File.Exists(Path.Combine(dir, "output", "测试书_12.jpg")));
            using (var img = ImageTool.ReadImageFromFile(Path.Combine(dir, "output", "测试书_12_Mini.jpg")))
                Assert.Equal(new System.Drawing.Size(100, 120), img.Size);
        }
    }
}
