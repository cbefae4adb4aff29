using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using Xunit;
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

        [Fact]
        public void HttpToolFetchesPagesAndFilesAndReportsFailures()
        {
            int port = FreePort();
            string prefix = string.Format("http://127.0.0.1:{0}/", port);
            byte[] file = Enumerable.Range(0, 5000).Select(i => (byte)i).ToArray();
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Thread server = new Thread(() =>
            {
                try
                {
                    while (listener.IsListening)
                    {
                        HttpListenerContext context = listener.GetContext();
                        string path = context.Request.Url.AbsolutePath;
                        byte[] body = path == "/page" ? Encoding.UTF8.GetBytes("搜索结果") : path == "/file" ? file : new byte[0];
                        context.Response.StatusCode = body.Length == 0 ? 404 : 200;
                        context.Response.ContentLength64 = body.Length;
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                }
                catch (HttpListenerException) { }
                catch (ObjectDisposedException) { }
            }) { IsBackground = true };
            server.Start();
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
        public void SmartPageTurnsTheServiceAnswerIntoBooks()
        {
            FrmSmartMakeBook page = new FrmSmartMakeBook();
            MethodInfo parse = typeof(FrmSmartMakeBook).GetMethod("GetBookListFromResponeText", BindingFlags.Instance | BindingFlags.NonPublic);
            string answer = "[{\"bookid\":\"1\",\"logo\":\"http://api.bookservice.example/covers/1.jpg\",\"bookname\":\"西游记\",\"author\":\"吴承恩\"}," +
                            "{\"bookid\":\"2\",\"logo\":\"http://api.bookservice.example/covers/2.jpg\",\"bookname\":\"三国演义\",\"author\":\"罗贯中\"}]";

            IList books = (IList)parse.Invoke(page, new object[] { answer });

            Assert.Equal(2, books.Count);
            Func<object, string, object> get = (o, name) => o.GetType().GetProperty(name).GetValue(o);
            Assert.Equal(2, get(books[1], "BookID"));
            Assert.Equal("三国演义", get(books[1], "BookName"));
            Assert.Equal("罗贯中", get(books[1], "Author"));
            Assert.Equal("http://api.bookservice.example/covers/1.jpg", get(books[0], "CoverImageUrl"));
            Assert.Empty((IList)parse.Invoke(page, new object[] { "[]" }));
            Assert.Empty((IList)parse.Invoke(page, new object[] { "{\"bookid\":\"x\",\"logo\":\"u\",\"bookname\":\"n\",\"author\":\"a\"}" }));
        }
    }
}
