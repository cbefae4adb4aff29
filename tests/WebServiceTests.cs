using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using EBookBuilder;
using Xunit;
using 小书童;
using 小书童.Common;
using 小书童.ContentForms;
using 小书童.UpdateTool;

namespace Tests
{
    public class WebServiceTests
    {
        [Fact]
        public void UpdateServiceReadsTheServersVersionAndItDiffersFromTheProgramsOwn()
        {
            string path = Path.Combine(TestBooks.NewDir(), "EBookUpdate.xml");
            new SoftInfo { AssemblyName = "小书童", AssemblyVersion = new Version(2, 0, 0, 0), DownLoadUrl = "http://api.bookservice.example/down.zip" }.WriteXml(path);

            SoftInfo server = new UpdateService(path).GetLastVersionOnServer();

            Assert.Equal("小书童", server.AssemblyName);
            Assert.Equal(new Version(2, 0, 0, 0), server.AssemblyVersion);
            Assert.Equal("http://api.bookservice.example/down.zip", server.DownLoadUrl);
            // A document that starts with an XML declaration loads from its root element too.
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            doc.InsertBefore(doc.CreateXmlDeclaration("1.0", "utf-8", null), doc.DocumentElement);
            Assert.Equal(new Version(2, 0, 0, 0), new SoftInfo(doc).AssemblyVersion);
            SoftInfo local = new SoftInfo(typeof(SoftInfo).Assembly);
            Assert.False(server.Equals(local));
            Assert.True(new SoftInfo { AssemblyVersion = local.AssemblyVersion }.Equals(local));
            Assert.False(new SoftInfo { AssemblyVersion = new Version(1, 0) }.Equals(new SoftInfo { AssemblyVersion = new Version(1, 0, 0) }));
            Assert.Throws<Exception>(() => new UpdateService().GetLastVersionOnServer());
        }

        private static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        /// <summary>
        /// Answers every request on a loopback address with what answer gives for its URL, or 404
        /// for null.
        /// </summary>
        private static HttpListener Serve(string prefix, Func<Uri, byte[]> answer)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            new Thread(() =>
            {
                try
                {
                    while (listener.IsListening)
                    {
                        HttpListenerContext context = listener.GetContext();
                        byte[] body = answer(context.Request.Url) ?? new byte[0];
                        context.Response.StatusCode = body.Length == 0 ? 404 : 200;
                        // Paths under /chunked/ are sent without a length.
                        if (context.Request.Url.AbsolutePath.StartsWith("/chunked/")) context.Response.SendChunked = true;
                        else context.Response.ContentLength64 = body.Length;
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                }
                catch (HttpListenerException) { }
                catch (ObjectDisposedException) { }
            }) { IsBackground = true }.Start();
            return listener;
        }

        [Fact]
        public void HttpToolFetchesPagesAndFilesAndReportsFailures()
        {
            int port = FreePort();
            string prefix = string.Format("http://127.0.0.1:{0}/", port);
            byte[] file = Enumerable.Range(0, 5000).Select(i => (byte)i).ToArray();
            HttpListener listener = Serve(prefix, url => url.AbsolutePath == "/page" ? Encoding.UTF8.GetBytes("搜索结果") : url.AbsolutePath.EndsWith("/file") ? file : null);
            try
            {
                HttpTool http = new HttpTool();
                string text;
                Assert.True(http.RequestWeb(prefix + "page", out text));
                Assert.Equal("搜索结果", text);

                string saved = Path.Combine(TestBooks.NewDir(), "下载.book");
                int lastPercent = 0;
                http.OnDownloadProgressChanged += p => lastPercent = p;
                Assert.True(http.DownloadFile(prefix + "file", saved));
                Assert.Equal(file, File.ReadAllBytes(saved));
                Assert.Equal(100, lastPercent);

                // Without a length the file still comes whole, with no percentage below zero.
                lastPercent = 0;
                Assert.True(http.DownloadFile(prefix + "chunked/file", saved));
                Assert.Equal(file, File.ReadAllBytes(saved));
                Assert.Equal(0, lastPercent);

                // Downloads that cannot be written give their connections back.
                string unwritable = Path.Combine(TestBooks.NewDir(), "无此目录", "下载.book");
                for (int i = 0; i < 3; i++)
                    Assert.False(http.DownloadFile(prefix + "file", unwritable));
                Assert.True(System.Threading.Tasks.Task.Run(() => http.RequestWeb(prefix + "page", out text)).Wait(20000));

                Assert.False(http.RequestWeb(prefix + "missing", out text));
                Assert.Equal(string.Empty, text);
                Assert.Contains("404", http.LastErrorInfo);
                Assert.False(new HttpTool().DownloadFile(string.Format("http://127.0.0.1:{0}/file", FreePort()), saved));
            }
            finally
            {
                listener.Stop();
            }
        }

        [Fact]
        public void SmartPageSkipsAnswersItCannotRead()
        {
            FrmSmartMakeBook page = new FrmSmartMakeBook();
            MethodInfo parse = typeof(FrmSmartMakeBook).GetMethod("GetBookListFromResponeText", BindingFlags.Instance | BindingFlags.NonPublic);

            Assert.Empty((IList)parse.Invoke(page, new object[] { "[]" }));
            Assert.Empty((IList)parse.Invoke(page, new object[] { "{\"bookid\":\"x\",\"logo\":\"u\",\"bookname\":\"n\",\"author\":\"a\"}" }));
        }

        [Fact]
        public void SmartPageFindsTwoBooksWithCoversAndOpensTheChosenOne()
        {
            string dir = TestBooks.NewDir();
            string project = Path.Combine(dir, "书.book");
            BookTool.SaveProject(TestBooks.TextBook(dir), ref project);
            MemoryStream cover = new MemoryStream();
            TestBooks.Picture(96, 128, Color.Red).Save(cover, ImageFormat.Png);
            string record = "{{\"bookid\":\"{0}\",\"logo\":\"http://api.bookservice.example/covers/{0}.png\",\"bookname\":\"{1}\",\"author\":\"作者\"}}";
            byte[] search = Encoding.UTF8.GetBytes("[" + string.Format(record, 1, "西游记") + "," + string.Format(record, 2, "测试书") + "]");
            // The service's address is fixed in the page, so the listener stands in as the proxy.
            int port = FreePort();
            HttpListener listener = Serve(string.Format("http://*:{0}/", port), url =>
                url.Query == "?key=ce" ? search
                : url.Query == "?id=2" ? Encoding.UTF8.GetBytes("{\"result\":\"http://api.bookservice.example/books/2.book\"}")
                : url.AbsolutePath.StartsWith("/covers/") ? cover.ToArray()
                : url.AbsolutePath == "/books/2.book" ? File.ReadAllBytes(project) : null);
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            WebRequest.DefaultWebProxy = new WebProxy(string.Format("http://127.0.0.1:{0}/", port));
            try
            {
                using (var ui = new UiHelper<FrmMain>(() => new FrmMain()))
                {
                    FrmSmartMakeBook page = null;
                    ListView books = null;
                    ui.Do(main =>
                    {
                        UiHelper.Call(main, "frmMain_OnButtonAction", MainFormButtonAction.智能制作电子书);
                        page = UiHelper.Field<Panel>(main, "panMain").Controls.OfType<FrmSmartMakeBook>().Single();
                        books = UiHelper.Field<ListView>(page, "lvBooks");
                        UiHelper.Field<TextBox>(page, "txtKeyword").Text = "ce";
                        UiHelper.Click(page, "btnSearch_Click");
                    });
                    Assert.True(ui.WaitFor(main => books.Items.Count == 2, 30));
                    ui.Do(main =>
                    {
                        books.Items[1].Selected = true;
                        UiHelper.Click(page, "btnMakeBook_Click");
                    });
                    Assert.True(ui.WaitFor(main => main.Book != null, 30));
                    ui.Do(main => Assert.Equal(new[] { "第一章", "第二章" }, main.Book.ChapterList.Select(c => c.Title)));
                }
            }
            finally
            {
                listener.Stop();
                WebRequest.DefaultWebProxy = proxy;
                File.Delete(Path.Combine(Environment.CurrentDirectory, "测试书.book"));
            }
        }
    }
}
