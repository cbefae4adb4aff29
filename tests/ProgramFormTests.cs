using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using EBookBuilder;
using Xunit;
using 小书童;
using 小书童.ContentForms;
using 小书童.ModelForms;
using 小书童.UC;

namespace Tests
{
    public class ProgramFormTests
    {
        private static Book BookWith(params string[] titles)
        {
            Book book = TestBooks.TextBook(TestBooks.NewDir());
            book.ChapterList.Clear();
            foreach (string t in titles) book.ChapterList.Add(new Chapter(t, "正文" + t));
            return book;
        }

        /// <summary>
        /// Opens the book in the main window the way a new or opened project is, and returns its
        /// chapter list page.
        /// </summary>
        private static FrmChapterList Open(FrmMain main, Book book)
        {
            UiHelper.Call(main, "WhenBookChanged", book);
            return UiHelper.Field<Panel>(main, "panMain").Controls.OfType<FrmChapterList>().Single();
        }

        private static ListView List(FrmChapterList page)
        {
            return UiHelper.Field<ListView>(page, "lvChapters");
        }

        private static void Select(FrmChapterList page, params string[] titles)
        {
            foreach (ListViewItem item in List(page).Items)
                item.Selected = titles.Contains(item.Text);
        }

        private static void AssertOrder(Book book, FrmChapterList page, params string[] titles)
        {
            Assert.Equal(titles, book.ChapterList.Select(c => c.Title));
            Assert.Equal(titles, List(page).Items.Cast<ListViewItem>().Select(i => i.Text));
        }

        [Fact]
        public void ChapterListShowsTheBookOrderAfterEveryEdit()
        {
            Book book = BookWith("一", "二", "三", "四");
            using (var ui = new UiHelper<FrmMain>(() => new FrmMain()))
            ui.Do(main =>
            {
                FrmChapterList page = Open(main, book);
                AssertOrder(book, page, "一", "二", "三", "四");

                page.AddChapter(new List<Chapter> { new Chapter("五", "正文五") });
                AssertOrder(book, page, "一", "二", "三", "四", "五");

                Select(page, "三");
                UiHelper.Click(page, "上移章节ToolStripMenuItem_Click");
                AssertOrder(book, page, "一", "三", "二", "四", "五");

                Select(page, "一", "二");
                UiHelper.Click(page, "下移章节ToolStripMenuItem_Click");
                AssertOrder(book, page, "三", "一", "四", "二", "五");

                Select(page, "四", "五");
                UiHelper.Click(page, "移到顶部ToolStripMenuItem_Click");
                AssertOrder(book, page, "四", "五", "三", "一", "二");

                Select(page, "四");
                UiHelper.Click(page, "移到底部ToolStripMenuItem_Click");
                AssertOrder(book, page, "五", "三", "一", "二", "四");

                Select(page, "三");
                UiHelper.AnswerNextMessageBox(DialogResult.Yes);
                UiHelper.Click(page, "删除章节ToolStripMenuItem_Click");
                AssertOrder(book, page, "五", "一", "二", "四");

                Select(page, "一", "四");
                UiHelper.AnswerNextMessageBox(DialogResult.Yes);
                UiHelper.Click(main, "章节合并MToolStripMenuItem_Click");
                AssertOrder(book, page, "五", "一,四", "二");
                Assert.Equal("正文一正文四", book.ChapterList[1].Content);
            });
        }

        [Fact]
        public void FilesAndTextDroppedOnTheListBecomeChapters()
        {
            Book book = BookWith("一");
            string file = Path.Combine(TestBooks.NewDir(), "拖入.txt");
            File.WriteAllText(file, "拖入的正文", Encoding.Default);
            using (var ui = new UiHelper<FrmMain>(() => new FrmMain()))
            ui.Do(main =>
            {
                FrmChapterList page = Open(main, book);
                DataObject files = new DataObject(DataFormats.FileDrop, new[] { file });
                UiHelper.AnswerNextMessageBox(DialogResult.OK);
                UiHelper.Call(page, "lvChapters_DragDrop", null, new DragEventArgs(files, 0, 0, 0, DragDropEffects.All, DragDropEffects.All));
                UiHelper.Call(page, "lvChapters_DragDrop", null, new DragEventArgs(new DataObject(DataFormats.Text, "一段文字"), 0, 0, 0, DragDropEffects.All, DragDropEffects.All));

                AssertOrder(book, page, "一", "拖入", "文本片段");
                Assert.Equal("拖入的正文", book.ChapterList[1].Content);
                Assert.Equal("一段文字", book.ChapterList[2].Content);
            });
        }

        [Fact]
        public void SaveThatCannotBeWrittenShowsItsErrorAndACancelledSaveDialogDoesNot()
        {
            string file = Path.Combine(TestBooks.NewDir(), "文件");
            File.WriteAllText(file, "");
            Book book = BookWith("一");
            using (var ui = new UiHelper<FrmMain>(() => new FrmMain()))
            ui.Do(main =>
            {
                Open(main, book);
                book.BookProjectFilePath = Path.Combine(file, "书.book");
                UiHelper.AnswerNextMessageBox(DialogResult.OK);
                Assert.False((bool)UiHelper.Call(main, "SaveProject"));
                Assert.Equal("保存电子书时出错", UiHelper.LastAnswered);

                // Yes to saving on closing, then the save's error: the window stays open.
                main.IsSaved = false;
                FormClosingEventArgs closing = new FormClosingEventArgs(CloseReason.UserClosing, false);
                UiHelper.AnswerNextMessageBox(DialogResult.Yes, count: 2);
                UiHelper.Call(main, "FrmMain_FormClosing", main, closing);
                Assert.True(closing.Cancel);
                Assert.Equal("保存电子书时出错", UiHelper.LastAnswered);

                string none = null;
                UiHelper.AnswerNextMessageBox(DialogResult.Cancel, "DialogForm");
                Assert.NotEmpty(BookTool.SaveProject(book, ref none));
                Assert.Null(none);
            });
        }

        [Fact]
        public void ChapterEditorSavesANewTextChapterIntoTheBook()
        {
            Book book = BookWith("一");
            using (var ui = new UiHelper<FrmMain>(() => new FrmMain()))
            ui.Do(main =>
            {
                FrmChapterList page = Open(main, book);
                UiHelper.Call(main, "WriteChapter");
                FrmChapterEditor editor = Application.OpenForms.OfType<FrmChapterEditor>().Single();
                Assert.True(editor.Visible);

                UiHelper.Field<TextBox>(editor, "txtTitle").Text = "新章";
                UiHelper.Field<小书童.UC.UC_TextChapterEditor>(editor, "textEditor").TextContent = "新写的正文";
                UiHelper.Click(editor, "btnSave_Click");

                AssertOrder(book, page, "一", "新章");
                Assert.Equal("新写的正文", book.ChapterList[1].Content);
                Assert.False(main.IsSaved);
            });
        }

        [Fact]
        public void ChapterEditorMovesAndDeletesThePicturesOfAPictureChapter()
        {
            Book book = TestBooks.ImageBook(TestBooks.NewDir());
            Chapter chapter = book.ChapterList[0];
            var red = chapter.ImageList[0];
            var blue = chapter.ImageList[1];
            using (var ui = new UiHelper<FrmMain>(() => new FrmMain()))
            ui.Do(main =>
            {
                FrmChapterList page = Open(main, book);
                page.EditChapter(chapter);
                FrmChapterEditor editor = Application.OpenForms.OfType<FrmChapterEditor>().Single();
                Assert.True(editor.Visible);
                var pictures = UiHelper.Field<小书童.UC.UC_ImageChapterEditor>(editor, "imageEditor");
                ListView images = UiHelper.Field<ListView>(pictures, "lvImages");

                images.Items[0].Selected = true;
                UiHelper.Click(pictures, "btnMoveDown_Click");
                Assert.Equal(new[] { blue, red }, pictures.ImageList);

                images.Items[0].Selected = true;
                UiHelper.AnswerNextMessageBox(DialogResult.Yes);
                UiHelper.Click(pictures, "btnDeleteImage_Click");
                UiHelper.Click(editor, "btnSave_Click");

                Assert.Same(chapter, book.ChapterList[0]);
                Assert.Equal(new[] { red }, chapter.ImageList);
                Assert.Equal("(共1画)", List(page).Items[0].SubItems[2].Text);
            });
        }

        [Fact]
        public void ResizeThatFailsShowsItsErrorAndKeepsTheDialogOpen()
        {
            Book book = TestBooks.ImageBook(TestBooks.NewDir());
            if (小书童.Common.StaticVariables.AppConfig == null) 小书童.Common.StaticVariables.AppConfig = XstConfig.LoadConfig();
            bool finished = false;
            // Built as the chapter list's 调整图片大小 builds it.
            using (var ui = new UiHelper<FrmResizeImage>(() =>
            {
                FrmResizeImage dialog = new FrmResizeImage();
                dialog.AppendChapter(book.ChapterList[0]);
                dialog.OnResizeFinished += () => finished = true;
                return dialog;
            }))
            {
                ui.Do(dialog =>
                {
                    // A width no bitmap can have, with the height kept in scale.
                    UiHelper.Field<RadioButton>(dialog, "rbtResizeType_Width").Checked = true;
                    UiHelper.Field<NumericUpDown>(dialog, "txtWidth").Value = 10000000;
                    UiHelper.Field<CheckBox>(dialog, "ckbKeepScale").Checked = true;
                    UiHelper.LastAnswered = null;
                    UiHelper.AnswerNextMessageBox(DialogResult.OK);
                    UiHelper.Click(dialog, "btnResizeImage_Click");
                });
                Assert.True(ui.WaitFor(dialog => UiHelper.LastAnswered != null && UiHelper.Field<UC_ImageButton>(dialog, "btnResizeImage").Enabled, 30));
                Assert.Equal("调整尺寸时出错", UiHelper.LastAnswered);
                ui.Do(dialog => Assert.True(dialog.Visible));
            }
            Assert.False(finished);
        }

        [Fact]
        public void SplitterStartsNoSecondSplitWhileOneRuns()
        {
            string dir = TestBooks.NewDir();
            string source = Path.Combine(dir, "长文.txt");
            File.WriteAllText(source, new string('字', 5000), Encoding.UTF8);
            using (var ui = new UiHelper<FrmMain>(() => new FrmMain()))
            {
                FrmTxtFileSpliter splitter = null;
                ui.Do(main =>
                {
                    UiHelper.Click(main, "文本文件分割SToolStripMenuItem_Click");
                    splitter = Application.OpenForms.OfType<FrmTxtFileSpliter>().Single();
                    UiHelper.Field<TextBox>(splitter, "txtSourceTxtFile").Text = source;
                    UiHelper.Field<TextBox>(splitter, "txtFileSavePath").Text = dir;
                    UiHelper.Field<NumericUpDown>(splitter, "txtCharCount").Value = 1000;
                    UiHelper.AnswerNextMessageBox(DialogResult.OK, count: 2);
                    UiHelper.Click(splitter, "btBeginSplite_Click");
                    UiHelper.Click(splitter, "btBeginSplite_Click");
                });
                Assert.True(ui.WaitFor(main => UiHelper.Field<TextBox>(splitter, "txtProgress").Text.Contains("分割完成"), 30));
                Thread.Sleep(1000);
                ui.Do(main =>
                {
                    string progress = UiHelper.Field<TextBox>(splitter, "txtProgress").Text;
                    Assert.Single(progress.Split(new[] { "开始分割" }, StringSplitOptions.None).Skip(1));
                    splitter.Close();
                });
            }
            Assert.Equal(5, Directory.GetFiles(dir, "长文_*.txt").Length);
        }

        [Fact]
        public void BatchPageLoadsTheProjectsOfAFolderAndMakesThem()
        {
            string dir = TestBooks.NewDir();
            TestBooks.SaveTextProjects(dir, "{甲}", "乙");
            File.WriteAllText(Path.Combine(dir, "说明.txt"), "不是项目");
            string outDir = Path.Combine(dir, "out");
            using (var ui = new UiHelper<FrmMain>(() => new FrmMain()))
            {
                FrmBatchMakeBook page = null;
                ui.Do(main =>
                {
                UiHelper.Call(main, "frmMain_OnButtonAction", 小书童.Common.MainFormButtonAction.批量制作电子书);
                page = UiHelper.Field<Panel>(main, "panMain").Controls.OfType<FrmBatchMakeBook>().Single();
                UiHelper.Field<TextBox>(page, "txtBookFileDir").Text = dir;
                UiHelper.Field<TextBox>(page, "txtBookOutDir").Text = outDir;
                UiHelper.Field<TextBox>(page, "txtTempDir").Text = Path.Combine(dir, "temp");
                UiHelper.Field<NumericUpDown>(page, "txtMaxThreadCount").Value = 1;
                UiHelper.Field<CheckBox>(page, "ckbMakeAPK").Checked = false;
                UiHelper.Field<CheckBox>(page, "ckbOutputCover").Checked = false;
                UiHelper.Field<CheckBox>(page, "ckbOutputCoverPreview").Checked = false;

                UiHelper.Click(page, "btnLoadBooks_Click");
                });
                Assert.True(ui.WaitFor(main => UiHelper.Field<ListView>(page, "lvBooks").VirtualListSize == 2, 30));

                ui.Do(main => UiHelper.Click(page, "btnBatchMakeBook_Click"));
                Assert.True(ui.WaitFor(main => Directory.Exists(outDir) && Directory.GetFiles(outDir).Length == 2, 60));
            }
            File.Delete(MakeBookConfig.DefaultConfigPath);
            Assert.Equal(new[] { "{甲}.epub", "乙.epub" }, Directory.GetFiles(outDir).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal));
        }

        [Fact]
        public void MakeDialogWritesTheChosenFilesToTheChosenFolder()
        {
            string dir = TestBooks.NewDir();
            Book book = TestBooks.TextBook(dir);
            string outDir = Path.Combine(dir, "新输出");
            Book changed = null;
            using (var ui = new UiHelper<FrmMakeBook>(() =>
            {
                FrmMakeBook dialog = new FrmMakeBook { CurrentBook = book };
                dialog.OnBookChanged += b => changed = b;
                return dialog;
            }))
            {
                ui.Do(dialog =>
                {
                UiHelper.Field<CheckBox>(dialog, "ckbMakeAPK").Checked = false;
                UiHelper.Field<CheckBox>(dialog, "ckbOutputCoverPreview").Checked = false;
                UiHelper.Field<ComboBox>(dialog, "cbbBookNameStyle").SelectedIndex = (int)BookNameStyle.BookID;
                UiHelper.Field<TextBox>(dialog, "txtBookOutDir").Text = outDir;
                UiHelper.Click(dialog, "btnMakeBook_Click");
                });
                Assert.True(ui.WaitFor(dialog => UiHelper.Field<Label>(dialog, "labResult").Text.StartsWith("EPUB"), 60));
            }

            Assert.Same(book, changed);
            Assert.Equal(outDir, book.BookFileOutputDir);
            Assert.Equal(new[] { "0.epub", "0.jpg" }, Directory.GetFiles(outDir).Select(Path.GetFileName).OrderBy(n => n));
        }
    }
}
