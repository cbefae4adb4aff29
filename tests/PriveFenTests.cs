using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Com.PriveFen.Common;
using Com.PriveFen.Model.NovleBook;
using Com.PriveFen.Winform;
using Com.PriveFen.Winform.Delegates;
using Xunit;

namespace Tests
{
    public class PriveFenTests
    {
        private const string Source = "第一章\r\n天地玄黄，宇宙洪荒。\r\n第二章\r\n日月盈昃，辰宿列张。";

        private static string WriteSource(string dir, Encoding encoding)
        {
            string path = Path.Combine(dir, "小说.txt");
            File.WriteAllText(path, Source, encoding);
            return path;
        }

        [Fact]
        public void SplitByCharsGivesPiecesThatJoinBackToTheSource()
        {
            string dir = TestBooks.NewDir();
            StringBuilder progress = new StringBuilder();

            var files = TextSpliter.SplitTextFileWithChar(WriteSource(dir, new UTF8Encoding(true)), Path.Combine(dir, "out"), 10, s => progress.Append(s));

            Assert.Equal((Source.Length + 9) / 10, files.Count);
            Assert.Equal(Path.Combine(dir, "out", "小说_1.txt"), files[0]);
            Assert.Equal(10, TextSpliter.ReadStringFromTextFile(files[0]).Length);
            Assert.Equal(Source, string.Concat(files.Select(TextSpliter.ReadStringFromTextFile)));
            Assert.Equal(files.Count, progress.ToString().Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries).Length);
        }

        [Fact]
        public void SplitByFileCountOfAGbkFileGivesThatManyPiecesThatJoinBack()
        {
            string dir = TestBooks.NewDir();

            var files = TextSpliter.SplitTextFileWithFileCount(WriteSource(dir, Encoding.GetEncoding("GBK")), dir, 3, null);

            Assert.Equal(3, files.Count);
            Assert.Equal(Path.Combine(dir, "小说_3.txt"), files[2]);
            Assert.Equal(Source, string.Concat(files.Select(TextSpliter.ReadStringFromTextFile)));
        }

        [Fact]
        public void SizesAndDurationsChangeUnitAtTheBoundaries()
        {
            Assert.Equal("1023B", FileTool.CountSize(1023));
            Assert.Equal("1K", FileTool.CountSize(1024));
            Assert.Equal("1.5K", FileTool.CountSize(1536));
            Assert.Equal("1M", FileTool.CountSize(1024 * 1024));
            Assert.Equal("3.2M", FileTool.CountSize((long)(3.2 * 1024 * 1024)));
            Assert.Equal("1G", FileTool.CountSize(1024L * 1024 * 1024));

            Assert.Equal("0秒", DateTimeTool.MillisecondsToDateString(999, DateStringExactTo.精确到秒));
            Assert.Equal("59秒", DateTimeTool.MillisecondsToDateString(59999, DateStringExactTo.精确到秒));
            Assert.Equal("1分", DateTimeTool.MillisecondsToDateString(60000, DateStringExactTo.精确到秒));
            Assert.Equal("1小时2分3秒", DateTimeTool.MillisecondsToDateString(3723000, DateStringExactTo.精确到秒));
            Assert.Equal("1天", DateTimeTool.TimeSpanToDateString(TimeSpan.FromDays(1), DateStringExactTo.精确到秒));
        }

        [Fact]
        public void MessageBoxOnAWorkerThreadLeavesNoFormsContextBehind()
        {
            // A pool thread that kept the box's context would post later network callbacks to a
            // message loop that no longer runs.
            SynchronizationContext after = new SynchronizationContext();
            Thread worker = new Thread(() =>
            {
                UiHelper.AnswerNextMessageBox(DialogResult.OK);
                FormCommon.Error("工作线程上的错误");
                after = SynchronizationContext.Current;
            });
            worker.Start();
            Assert.True(worker.Join(20000));
            Assert.Null(after);
        }

        [Fact]
        public void DelegateToolChangesLiveControlsFromAWorkerThread()
        {
            Form form = null;
            TextBox textBox = null;
            ListView listView = null;
            Thread changedOn = null;
            ManualResetEvent shown = new ManualResetEvent(false);
            Thread ui = new Thread(() =>
            {
                form = new Form();
                textBox = new TextBox { Multiline = true };
                listView = new ListView();
                listView.Items.Add("旧项");
                // A hidden box has no handle yet: its text is still changed on the UI thread.
                TextBox hidden = new TextBox { Visible = false };
                hidden.TextChanged += (s, e) => changedOn = Thread.CurrentThread;
                form.Controls.Add(hidden);
                form.Controls.Add(textBox);
                form.Controls.Add(listView);
                form.Shown += (s, e) => shown.Set();
                Application.Run(form);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            Assert.True(shown.WaitOne(20000));
            try
            {
                Assert.True(textBox.InvokeRequired);
                textBox.SetControlText("一");
                textBox.AppendTextToTextBox("二", true);
                DelegateTool.SetControlEnabled(textBox, false);
                listView.AddItemsToListView(true, new ListViewItem("新一"), new ListViewItem("新二"));
                listView.AddItemsToListView(false, new ListViewItem("新三"));
                form.Controls.OfType<TextBox>().First(t => !t.Visible).AppendTextToTextBox("三", false);

                string text = null;
                bool enabled = true;
                string[] items = null;
                form.Invoke(new Action(() =>
                {
                    text = textBox.Text;
                    enabled = textBox.Enabled;
                    items = listView.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
                }));
                Assert.Equal("一二", text);
                Assert.False(enabled);
                Assert.Equal(new[] { "新一", "新二", "新三" }, items);
                Assert.Same(ui, changedOn);
            }
            finally
            {
                form.Invoke(new Action(form.Close));
                ui.Join();
            }
        }
    }
}
