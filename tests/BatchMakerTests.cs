using System.Collections.Generic;
using System.IO;
using System.Threading;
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

        [Fact]
        public void ThreeProjectsOnThreeThreadsAllBecomeApks()
        {
            string dir = TestBooks.NewDir();
            List<string> projects = TestBooks.SaveTextProjects(dir, "甲", "乙", "丙");
            MakeBookConfig config = new MakeBookConfig { BookOutputDir = Path.Combine(dir, "output"), TempFilesDir = Path.Combine(dir, "temp"), MaxThreadCount = 3 };
            EBookBatchMaker maker = new EBookBatchMaker(projects, config);
            CountdownEvent finished = new CountdownEvent(3);
            maker.OnFinishBookMake += (b, msg, ms) => finished.Signal();

            maker.StartThread();

            Assert.True(finished.Wait(300000));
            Assert.All(new[] { "甲", "乙", "丙" }, name => Assert.True(File.Exists(Path.Combine(config.BookOutputDir, name + ".apk"))));
        }
    }
}
