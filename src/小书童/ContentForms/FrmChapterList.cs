/*
 * Keeps a book's chapter collection and the chapter list view in step, and raises OnBookChanged
 * after the changes it makes to that collection. CurrentBook must be set, directly or through
 * LoadBook, before the other members are used, because the helpers and handlers read
 * CurrentBook.ChapterList directly. Each list row carries its Chapter in Tag, which is how
 * selection, lookup and refresh map rows back to chapters. The context menu, double-click and
 * drag-and-drop handlers edit CurrentBook.ChapterList in place, then either rebuild the view
 * through LoadBook or append rows through AddChapter, with FeedbackBookChange telling subscribers.
 * These handlers catch exceptions and show the message through FormCommon.Error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using EBookBuilder;
using Com.PriveFen.Winform.Delegates;
using Com.PriveFen.Winform;

namespace 小书童.ContentForms
{
    public partial class FrmChapterList : ContentFormsParent
    {
        public FrmChapterList() 
        {
            InitializeComponent();
        }

        #region 保留逻辑

        #region 属性&事件

        /// <summary>
        /// Backing delegate for OnBookChanged; the explicit add/remove accessors keep it a private
        /// field so FeedbackBookChange can test it for null and invoke it.
        /// </summary>
        Action<Book> _OnBookChanged;
        public event Action<Book> OnBookChanged
        {
            remove
            {
                _OnBookChanged -= value;
            }
            add
            {
                _OnBookChanged += value;
            }
        }

        Book curBook;
        /// <summary>
        /// 当前书籍
        /// </summary>
        public Book CurrentBook
        {
            get { return curBook; }
            // Setting CurrentBook only swaps the reference; the list view keeps its old rows until
            // LoadBook is called.
            set { curBook = value; }
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// 根据一个章节创建列表中的一项
        /// </summary>
        /// <param name="chapter"></param>
        /// <returns></returns>
        ListViewItem CreateChapterItem(Chapter chapter)
        {
            // A null chapter yields an empty item with no Tag, which GetSelectedChapters would
            // later turn into a null entry.
            ListViewItem item = new ListViewItem();
            if (chapter != null)
            {
                item.Text = chapter.Title;
                item.SubItems.Add(chapter.ChapterSize);
                // The third column counts images for image books and characters of Content
                // otherwise, e.g. a chapter with 3 images shows (共3画) and a 1200-character text
                // chapter shows (共1200字).
                item.SubItems.Add(CurrentBook.ContentType == BookContentType.Image ? string.Format("(共{0}画)", chapter.ImageList.Count) : string.Format("(共{0}字)", chapter.Content.Length));
                // Image index 1 marks an image book and 0 any other, picking from the list view's
                // image list.
                item.ImageIndex = CurrentBook.ContentType == BookContentType.Image ? 1 : 0;
                // Tag links the row back to its Chapter; GetSelectedChapters, FindChapterItem and
                // RefreshChapterItem all depend on it.
                item.Tag = chapter;
            }
            return item;
        }
        /// <summary>
        /// 附加列表项
        /// </summary>
        /// <param name="chapterList"></param>
        void AppendChaperItem(ChapterCollection chapterList)
        {
            // Rows are built first and handed over in one call, so a null or empty collection
            // still makes the call, with an empty array.
            List<ListViewItem> list = new List<ListViewItem>();
            if (chapterList != null)
            {
                if (chapterList.Count > 0)
                {
                    foreach (var item in chapterList)
                    {
                        ListViewItem lvi = CreateChapterItem(item);
                        list.Add(lvi);
                    }
                }
            }
            // How existing rows are treated, and what the true argument selects, is decided inside
            // DelegateTool.AddItemsToListView; LoadBook and AddChapter both reach the view through
            // here.
            DelegateTool.AddItemsToListView(lvChapters, true, list.ToArray());
        }

        /// <summary>
        /// 反馈目录发生了改变
        /// </summary>
        void FeedbackBookChange()
        {
            // Subscribers receive the whole current book, not the chapters that changed.
            if (_OnBookChanged != null)
            {
                _OnBookChanged(CurrentBook);
            }
        }
        #endregion

        #region 对章节及其在列表中的项的管理
        /// <summary>
        /// 获取已选择的Chapter列表
        /// </summary>
        /// <returns></returns>
        public List<Chapter> GetSelectedChapters()
        {
            List<Chapter> result = new List<Chapter>();
            // Selected items are enumerated in row order, so the first entry is the topmost
            // selected row; the merge, edit and move handlers rely on that.
            foreach (ListViewItem item in lvChapters.SelectedItems)
            {
                // A row whose Tag is not a Chapter adds null rather than being skipped.
                Chapter chapter = item.Tag as Chapter;
                result.Add(chapter);
            }
            return result;
        }

        /// <summary>
        /// 将书籍加载到章节列表
        /// </summary>
        /// <param name="book"></param>
        public void LoadBook(Book book = null)
        {
            // Calling with no book reuses CurrentBook, which is how the handlers redisplay the
            // list after editing ChapterList.
            if (book != null) CurrentBook = book;
            if (CurrentBook != null)
            {
                AppendChaperItem(CurrentBook.ChapterList);                
            }
        }

        public void AddChapter(List<Chapter> chapterList)
        {
            // Null or empty input does nothing and raises no change event; otherwise the chapters
            // go to the end of the book and matching rows go to the end of the view.
            if (chapterList != null && chapterList.Count > 0)
            {
                CurrentBook.ChapterList.AddRange(chapterList.ToArray());
                AppendChaperItem(new ChapterCollection(chapterList));
                FeedbackBookChange();
            }
        }

        public void MergerSelectedChapters()
        {
            List<Chapter> selectedChapters = GetSelectedChapters();
            // The topmost selected chapter absorbs the others in order through MergerChapter, and
            // each absorbed chapter is removed from the book; e.g. selecting rows 2, 5 and 7
            // merges 5 and then 7 into 2.
            if (selectedChapters.Count >= 2)
            {
                Chapter mainChapter = selectedChapters[0];
                for (int i = 1; i < selectedChapters.Count; i++)
                {
                    mainChapter.MergerChapter(selectedChapters[i]);
                    CurrentBook.ChapterList.Remove(selectedChapters[i]);
                }
            }
            // The change event is raised even when fewer than two chapters were selected; this
            // method does not touch the list rows.
            FeedbackBookChange();
        }

        /// <summary>
        /// 对章节对象，在章节列表中查找对应的项
        /// </summary>
        /// <param name="chapter"></param>
        /// <returns></returns>
        ListViewItem FindChapterItem(Chapter chapter)
        {
            // Linear scan comparing each Chapter Tag with == and returning the first match, or
            // null when none matches.
            foreach (ListViewItem item in lvChapters.Items)
            {
                if (item.Tag != null)
                {
                    if (item.Tag is Chapter)
                    {
                        Chapter chpter = item.Tag as Chapter;
                        if (chpter == chapter)
                        {
                            return item;
                        }
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// 当章节的内容有改变时刷新相应的在章节列表中的项
        /// </summary>
        /// <param name="chapter"></param>
        void RefreshChapterItem(Chapter chapter)
        {
            // Only the title and size columns are rewritten; a chapter with no row is ignored.
            ListViewItem item = FindChapterItem(chapter);
            if (item != null)
            {
                item.Text = chapter.Title;
                item.SubItems[1].Text = chapter.ChapterSize;
            }
        }

        /// <summary>
        /// 编辑章节
        /// </summary>
        /// <param name="chapter"></param>
        public void EditChapter(Chapter chapter)
        {
            // The editor is shown modelessly, so the save callback can run later, and more than
            // once, while this list stays usable.
            ModelForms.FrmChapterEditor frmCE = new ModelForms.FrmChapterEditor();
            frmCE.CurrentBook = CurrentBook;
            frmCE.CurrentChapter = chapter;
            frmCE.OnChapterSaved += (chpt) =>
            {
                // A chapter the book does not yet contain is treated as new and appended through
                // AddChapter, which raises the change event itself; a known chapter only has its
                // row refreshed before the event is raised.
                if (!CurrentBook.ChapterList.Contains(chpt))
                {
                    AddChapter(new List<Chapter>() { chpt });
                }
                else
                {
                    RefreshChapterItem(chpt);
                    FeedbackBookChange();
                }
            };
            frmCE.Show();
        }
        #endregion



        #endregion

        #region 右键菜单
        /// <summary>
        /// 右键菜单打开时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmsChapterList_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                List<Chapter> selectedChapters = GetSelectedChapters();
                // Edit needs exactly one selected chapter; delete needs at least one.
                编辑章节ToolStripMenuItem.Enabled = selectedChapters.Count == 1;
                删除章节ToolStripMenuItem.Enabled = selectedChapters.Count > 0;
                // Up and top are enabled only when the topmost selected chapter is not already
                // first; e.g. with rows 0 and 3 selected both stay disabled, which keeps 上移章节 from
                // inserting at index -1.
                上移章节ToolStripMenuItem.Enabled = selectedChapters.Count > 0 && (CurrentBook.ChapterList.IndexOf(selectedChapters[0]) > 0);
                移到顶部ToolStripMenuItem.Enabled = 上移章节ToolStripMenuItem.Enabled;
                // Down and bottom are enabled only when the lowest selected chapter is not last;
                // in a five-chapter book, selecting index 4 disables both, which keeps 下移章节 from
                // inserting past the end.
                下移章节ToolStripMenuItem.Enabled = selectedChapters.Count > 0 && (CurrentBook.ChapterList.IndexOf(selectedChapters[selectedChapters.Count - 1]) < CurrentBook.ChapterList.Count - 1);
                移到底部ToolStripMenuItem.Enabled = 下移章节ToolStripMenuItem.Enabled;
                // The resize item and its separator are shown only for image books.
                调整图片大小RToolStripMenuItem.Visible = CurrentBook.ContentType == BookContentType.Image;
                tssResizeSpliter.Visible = CurrentBook.ContentType == BookContentType.Image;
                调整图片大小RToolStripMenuItem.Enabled = selectedChapters.Count > 0;
            }
            catch (Exception err)
            {
                FormCommon.Error(err.Message);
            }
        }

        /// <summary>
        /// 编辑当前所选章节
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 编辑章节ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                List<Chapter> selectedChapters = GetSelectedChapters();
                if (selectedChapters.Count > 0)
                {
                    // Only the first selected chapter is opened; double-click reaches this same
                    // path.
                    EditChapter(selectedChapters[0]);
                }
            }
            catch (Exception err)
            {
                FormCommon.Error(err.Message);
            }
        }

        /// <summary>
        /// 删除所选章节
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 删除章节ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                List<Chapter> selectedChapters = GetSelectedChapters();
                if (selectedChapters.Count > 0)
                {
                    // Chapters are removed only after the user answers Yes; the view is then
                    // rebuilt from the book through LoadBook.
                    if (FormCommon.Ask("确定要删除选中的章节吗？", "删除章节") == DialogResult.Yes)
                    {
                        foreach (var item in selectedChapters)
                        {
                            CurrentBook.ChapterList.Remove(item);
                        }
                        LoadBook();
                        FeedbackBookChange();
                    }
                }
            }
            catch (Exception err)
            {
                FormCommon.Error(err.Message);
            }
        }

        private void 调整图片大小RToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                List<Chapter> selectedChapters = GetSelectedChapters();
                // The dialog collects images from the selected chapters; an ImageCount of 0 means
                // there is nothing to resize, so it is not shown.
                ModelForms.FrmResizeImage frmRI = new ModelForms.FrmResizeImage();
                frmRI.AppendChapter(selectedChapters.ToArray());
                if (frmRI.ImageCount == 0)
                {
                    FormCommon.Alert("您未选择任何图片！", "调整图片大小");
                }
                else
                {
                    frmRI.OnResizeFinished += () =>
                    {
                        // After resizing, the rows are rebuilt from the book; no change event is
                        // raised on this path.
                        LoadBook();
                    };
                    frmRI.OnResizeProgressChanged += (finishedCount, TotalCount) =>
                    {
                    };
                    frmRI.ShowDialog();
                    // A form shown with ShowDialog is not disposed when it closes, so it is
                    // disposed here.
                    frmRI.Dispose();
                }
            }
            catch (Exception err)
            {
                FormCommon.Error(err.Message);
            }
        }

        /// <summary>
        /// 所有时选中的章节移动到顶部
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 移到顶部ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                List<Chapter> selectedChapters = GetSelectedChapters();
                if (selectedChapters.Count > 0)
                {
                    // Walking the selection from bottom to top and inserting each at index 0
                    // leaves the chosen chapters at the top in their original order.
                    for (int i = selectedChapters.Count - 1; i >= 0; i--)
                    {
                        Chapter chapter = selectedChapters[i];
                        int curIndex = CurrentBook.ChapterList.IndexOf(chapter);
                        CurrentBook.ChapterList.Insert(0, chapter);
                        // IndexOf was read before the insert, so the old copy has shifted down by
                        // one and sits at curIndex + 1; e.g. A,B,C,D with B and D selected becomes
                        // D,A,B,C and then B,D,A,C.
                        CurrentBook.ChapterList.RemoveAt(curIndex + 1);
                    }
                    LoadBook();
                    FeedbackBookChange();
                }
            }
            catch (Exception err)
            {
                FormCommon.Error(err.Message);
            }
        }

        /// <summary>
        /// 所有时选中的章节上移
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 上移章节ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                List<Chapter> selectedChapters = GetSelectedChapters();
                if (selectedChapters.Count > 0)
                {
                    // Top to bottom, so each chapter moves into the slot above before the next is
                    // handled; adjacent selections then move up as a block.
                    for (int i = 0; i < selectedChapters.Count; i++)
                    {
                        Chapter chapter = selectedChapters[i];
                        int curIndex = CurrentBook.ChapterList.IndexOf(chapter);
                        // Inserting at curIndex - 1 pushes the old copy to curIndex + 1, which is
                        // removed; e.g. A,B,C,D with C selected gives A,C,B,C,D, then A,C,B,D. A
                        // chapter at index 0 would make the insert index -1 and throw, which the
                        // Opening check prevents.
                        CurrentBook.ChapterList.Insert(curIndex - 1, chapter);
                        CurrentBook.ChapterList.RemoveAt(curIndex + 1);
                    }
                    LoadBook();
                    FeedbackBookChange();
                }
            }
            catch (Exception err)
            {
                FormCommon.Error(err.Message);
            }
        }

        /// <summary>
        /// 所有时选中的章节下移
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 下移章节ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                List<Chapter> selectedChapters = GetSelectedChapters();
                if (selectedChapters.Count > 0)
                {
                    // Bottom to top, mirroring the move up, so a lower chapter moves out of the
                    // way before the one above it.
                    for (int i = selectedChapters.Count - 1; i >= 0; i--)
                    {
                        Chapter chapter = selectedChapters[i];
                        int curIndex = CurrentBook.ChapterList.IndexOf(chapter);
                        // Inserting at curIndex + 2 places the copy just below the next chapter,
                        // and removing at curIndex drops the original; e.g. A,B,C,D with B
                        // selected gives A,B,C,B,D, then A,C,B,D.
                        CurrentBook.ChapterList.Insert(curIndex + 2, chapter);
                        CurrentBook.ChapterList.RemoveAt(curIndex);
                    }
                    LoadBook();
                    FeedbackBookChange();
                }
            }
            catch (Exception err)
            {
                FormCommon.Error(err.Message);
            }
        }

        /// <summary>
        /// 所有时选中的章节移动到底部
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 移到底部ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                List<Chapter> selectedChapters = GetSelectedChapters();
                if (selectedChapters.Count > 0)
                {
                    // Top to bottom, each chapter is appended and its earlier copy removed, so the
                    // chosen chapters end up last in their original order; e.g. A,B,C,D with A and
                    // C selected becomes B,C,D,A and then B,D,A,C.
                    for (int i = 0; i < selectedChapters.Count; i++)
                    {
                        Chapter chapter = selectedChapters[i];
                        int curIndex = CurrentBook.ChapterList.IndexOf(chapter);
                        // Appending does not shift earlier positions, so curIndex still points at
                        // the original copy.
                        CurrentBook.ChapterList.Insert(CurrentBook.ChapterList.Count, chapter);
                        CurrentBook.ChapterList.RemoveAt(curIndex);
                    }
                    LoadBook();
                    FeedbackBookChange();
                }
            }
            catch (Exception err)
            {
                FormCommon.Error(err.Message);
            }
        }
        /// <summary>
        /// 双击编辑章节内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lvChapters_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Null sender and arguments are passed; the edit handler reads neither.
                编辑章节ToolStripMenuItem_Click(null, null);
            }
            catch (Exception err)
            {
                FormCommon.Error(err.Message);
            }
        }
        #endregion

        #region 拖放

        /// <summary>
        /// 拖放进入列表框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lvChapters_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                // File drops, plain text and HTML are accepted; anything else gets no drop effect.
                if (e.Data.GetDataPresent(DataFormats.FileDrop) || e.Data.GetDataPresent(DataFormats.Text) || e.Data.GetDataPresent(DataFormats.Html))
                {
                    e.Effect = DragDropEffects.All;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            catch (Exception err)
            {
                FormCommon.Error(err.Message);
            }
        }

        /// <summary>
        /// 拖放完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lvChapters_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                if (e.Data.GetDataPresent(DataFormats.FileDrop))//拖放过来的是一个或多个文件，将其转换为章节
                {
                    // Each dropped path is converted separately; a failure shows its own error and
                    // is skipped, so the other files are still added.
                    string[] files = (string[])e.Data.GetData(DataFormats.FileDrop, false);
                    List<Chapter> chapters = new List<Chapter>();
                    for (int i = 0; i < files.Length; i++)
                    {
                        string errMsg = string.Empty;
                        Chapter cpt = Chapter.CreateChapterFromFile(files[i], out errMsg);
                        if (cpt != null)
                        {
                            chapters.Add(cpt);
                        }
                        else
                        {
                            string msg = string.Format("将文件转换为章节时出现错误！\n\n文件路径：{0}\n错误信息：{1}", files[i], errMsg);
                            FormCommon.Alert(msg, "添加章节失败");
                        }
                    }
                    AddChapter(chapters);
                    // AddChapter ignores an empty list, but this message is shown anyway with the
                    // number actually converted, which can be zero.
                    FormCommon.ShowInfo(string.Format("成功添加了{0}个章节！", chapters.Count), "添加章节");
                }
                else if (e.Data.GetDataPresent(DataFormats.Text) || e.Data.GetDataPresent(DataFormats.Html))//拖放的是一段文本，将其转换为章节
                {
                    Chapter chapter = new Chapter();
                    chapter.Title = "文本片段";
                    // Plain text wins when both formats are offered; the HTML data is used only
                    // when no plain text is present, and the chapter gets a fixed title.
                    chapter.Content = e.Data.GetDataPresent(DataFormats.Text) ? e.Data.GetData(DataFormats.Text).ToString() : e.Data.GetData(DataFormats.Html).ToString();
                    AddChapter(new List<Chapter>() { chapter });
                }
            }
            catch (Exception err)
            {
                FormCommon.Error(err.Message);
            }
        }
        #endregion
    }
}
