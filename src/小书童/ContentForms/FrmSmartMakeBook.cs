/*
 * Searches a remote book service by keyword, lists the hits with their covers, and downloads the
 * chosen book so it can be opened for editing. The search button runs SearchBook on a thread-pool
 * thread via a delegate's BeginInvoke; the reply is split into records, every cover is fetched on
 * that thread, and BuildBookList passes the finished items to the list view through the control's
 * BeginInvoke. The make-book button runs LoadAndEditBook the same way: it asks the service for a
 * download URL, saves the file, opens it and raises BeginEditBook. Status and errors go out
 * through OnShowMessage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using 小书童.UC;
using Com.PriveFen.Winform;
using 小书童.Common;
using EBookBuilder;
using 小书童.Properties;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Net;
using Com.PriveFen.Winform.Delegates;

namespace 小书童.ContentForms
{
    public partial class FrmSmartMakeBook : ContentFormsParent
    {
        /// <summary>
        /// Raised on the download worker thread, not the UI thread, with the opened book.
        /// </summary>
        public event Action<Book> BeginEditBook;
        /// <summary>
        /// Gets every formatted status and error text; it is also raised from worker threads.
        /// </summary>
        public event Action<string> OnShowMessage;

        public FrmSmartMakeBook()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs on a worker thread. A failed request becomes an exception carrying LastErrorInfo,
        /// so the one catch reports every failure. When there are no hits, a not-found message is
        /// shown and the list is left as it is.
        /// </summary>
        private void SearchBook(string keyword)
        {
            HttpTool httpTool;
            string url, responseText;
            List<ResponseBookInfo> rbi_List;

            try
            {
                httpTool = new HttpTool();
                url = string.Format("http://api.bookservice.example/webserver.aspx?key={0}", Uri.EscapeDataString(keyword));
                responseText = string.Empty;
                if (httpTool.RequestWeb(url, out responseText))
                {
                    rbi_List = GetBookListFromResponeText(responseText);
                    if (rbi_List.Count == 0)
                    {
                        ShowMessage("没有找到对应关键字“{0}”的电子书信息！", keyword);
                    }
                    else
                    {
                        BuildBookList(rbi_List);
                    }
                }
                else
                    throw new Exception(httpTool.LastErrorInfo);
            }
            catch (Exception ex)
            {
                ShowMessage("搜索电子书失败！原因是：{0}", ex.Message);
            }
        }

        /// <summary>
        /// Builds images and items on the calling worker thread, one cover download per book,
        /// before touching the UI. Each cover is keyed by the book ID text that the item's ImageKey
        /// points to, and Tag keeps the record for GetSelectedBooks.
        /// </summary>
        private void BuildBookList(List<ResponseBookInfo> bookList)
        {
            ImageList imgs = new ImageList();
            imgs.ColorDepth = ColorDepth.Depth32Bit;
            imgs.ImageSize = new Size(96, 128);

            List<ListViewItem> lvi_List = new List<ListViewItem>();
            foreach (ResponseBookInfo rbi in bookList)
            {
                Image img = rbi.LoadLogo();
                imgs.Images.Add(rbi.BookID.ToString(), img);

                ListViewItem lvi = new ListViewItem();
                lvi.Text = string.Format("{0}(作者：{1})", rbi.BookName, rbi.Author);
                lvi.ImageKey = rbi.BookID.ToString();
                lvi.Tag = rbi;
                lvi_List.Add(lvi);
            }

            // The list view must be changed on its own thread, so this runs through BeginInvoke
            // without waiting. The old image list is disposed only after the new one is attached,
            // and items are appended, not replaced.
            lvBooks.BeginInvoke(new Action<ListView, ImageList, List<ListViewItem>>((lv, imageList, itms) =>
            {
                ImageList oldImageList = lv.LargeImageList;
                lv.LargeImageList = imageList;
                if (oldImageList != null) oldImageList.Dispose();
                lv.Items.AddRange(itms.ToArray());
            }), lvBooks, imgs, lvi_List);
        }

        /// <summary>
        /// Splitting on both braces turns [{...},{...}] into "[", the first body, ",", the second
        /// body and "]". GetBookInfoByString returns null for the short separators and for anything
        /// else it cannot parse, so those are skipped.
        /// </summary>
        private List<ResponseBookInfo> GetBookListFromResponeText(string responseText)
        {
            List<ResponseBookInfo> rbi_List = new List<ResponseBookInfo>();

            string[] lines = responseText.Split(new string[] { "{", "}" }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string line in lines)
            {
                //typeid	bookid	logo	bookname	author
                ResponseBookInfo rbi = ResponseBookInfo.GetBookInfoByString(line);
                if (rbi != null)
                    rbi_List.Add(rbi);
            }

            return rbi_List;
        }

        /// <summary>
        /// Items whose Tag holds no record are skipped, so an empty list means nothing usable is
        /// selected.
        /// </summary>
        private List<ResponseBookInfo> GetSelectedBooks()
        {
            List<ResponseBookInfo> rbi_List = new List<ResponseBookInfo>();
            foreach(ListViewItem lvi in lvBooks.SelectedItems)
            {
                ResponseBookInfo rbi = lvi.Tag as ResponseBookInfo;
                if (rbi != null)
                {
                    rbi_List.Add(rbi);
                }
            }
            return rbi_List;
        }

        /// <summary>
        /// Runs on a worker thread in two steps: it asks the service for the book's download URL by
        /// ID, then downloads that URL into the working directory and opens it. Every failure is
        /// reported through ShowMessage.
        /// </summary>
        private void LoadAndEditBook(ResponseBookInfo bi)
        {
            try
            {
                HttpTool httpTool = new HttpTool();
                httpTool.OnDownloadProgressChanged += new System.Action<int>((int num) => ShowMessage("已下载{0}%...", num));
                //先得到服务器端的下载URL
                string requestedUrl = string.Format("http://api.bookservice.example/webserver.aspx?id={0}", bi.BookID);
                string serverBackString = string.Empty;
                if (httpTool.RequestWeb(requestedUrl, out serverBackString))
                {
                    //解析服务器返回字符串
                    string sizeStart = "{\"result\":\"";
                    string sizeEnd = "\"}";

                    // The reply must be exactly prefix, URL and suffix: for {"result":"X"} the
                    // 11-character prefix and the 2-character suffix are cut, leaving X.
                    if (serverBackString.StartsWith(sizeStart) && serverBackString.EndsWith(sizeEnd))
                    {
                        serverBackString = serverBackString.Substring(sizeStart.Length);
                        serverBackString = serverBackString.Substring(0, serverBackString.Length - sizeEnd.Length);

                        string downloadUrl = serverBackString;
                        // GetFileName keeps only what follows the last path separator in the book
                        // name, so the file lands directly in the current directory.
                        string saveFileUrl = Path.Combine(Environment.CurrentDirectory, Path.GetFileName(string.Format("{0}.book", bi.BookName)));

                        if (httpTool.DownloadFile(downloadUrl, saveFileUrl))
                        {
                            //下载成功
                            Book book = BookTool.OpenProject(saveFileUrl);

                            // With no subscriber the book is opened and then dropped.
                            if (BeginEditBook != null)
                            {
                                BeginEditBook(book);
                            }
                            
                        }
                        else
                            throw new Exception(httpTool.LastErrorInfo);
                    }
                    else
                        throw new Exception("无法分析服务器返回的电子书路径：" + serverBackString);
                }
                else
                    throw new Exception(httpTool.LastErrorInfo);
            }
            catch (Exception ex)
            {
                ShowMessage("下载电子书发生错误：{0}", ex.Message);
            }
        }

        /// <summary>
        /// Literal braces in message must be doubled, since it always passes through string.Format.
        /// </summary>
        private void ShowMessage(string message, params object[] args)
        {
            message = string.Format(message, args);
            if (OnShowMessage != null)
                OnShowMessage(message);
        }

        private class ResponseBookInfo
        {
            public string BookName { get; set; }
            public int BookID { get; set; }
            public string CoverImageUrl { get; set; }
            public string Author { get; set; }

            /// <summary>
            /// Any failure falls back to BookTool.Default_Cover_Model, so every book still gets an
            /// image.
            /// </summary>
            public Image LoadLogo()
            {
                try
                {
                    // The picture is copied whole and the response closed, so the cover's connection
                    // goes back for the next request.
                    using (WebResponse response = WebRequest.Create(CoverImageUrl).GetResponse())
                    using (Image img = Image.FromStream(response.GetResponseStream()))
                        return new Bitmap(img);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                    return BookTool.Default_Cover_Model;
                }
            }

            /// <summary>
            /// Example: "bookid":"12","logo":"L","bookname":"N","author":"A" loses its closing
            /// quote. Splitting on the four key separators then drops the empty leading piece and
            /// leaves 12, L, N, A. Fragments under ten characters, without a closing quote, with a
            /// non-numeric ID or with another piece count yield null. An empty field value also
            /// drops a piece and fails the count.
            /// </summary>
            public static ResponseBookInfo GetBookInfoByString(string bookInfoText)
            {
                try
                {
                    if (bookInfoText.Length < 10) return null;
                    if (!bookInfoText.EndsWith("\"")) return null;
                    bookInfoText = bookInfoText.Substring(0, bookInfoText.Length - 1);
                    string[] items = bookInfoText.Split(new string[] { "\"bookid\":\"", "\",\"logo\":\"", "\",\"bookname\":\"", "\",\"author\":\"" }, StringSplitOptions.RemoveEmptyEntries);
                    if (items.Length != 4) return null;
                    ResponseBookInfo rbi = new ResponseBookInfo()
                    {
                        BookID = int.Parse(items[0]),
                        CoverImageUrl = items[1],
                        BookName = items[2],
                        Author = items[3]
                    };
                    return rbi;
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                    return null;
                }
            }
        }

        /// <summary>
        /// An empty keyword does nothing. Old results are cleared here on the UI thread because
        /// BuildBookList only appends. The button stays disabled until the completion callback, so
        /// searches do not overlap.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txtKeyword.Text)) return;
                lvBooks.Items.Clear();
                Action<string> task = new Action<string>(this.SearchBook);
                DelegateTool.SetControlEnabled(btnSearch, false);
                task.BeginInvoke(txtKeyword.Text, (result) =>
                {
                    if (result.IsCompleted)
                    {
                        DelegateTool.SetControlEnabled(btnSearch, true);
                    }
                }, task);
            }
            catch (Exception ex)
            {
                FormCommon.Error(ex.Message);
            }
        }

        /// <summary>
        /// Only the first selected book is used. The button, list and search bar are disabled for
        /// the whole download and re-enabled together in the callback.
        /// </summary>
        private void btnMakeBook_Click(object sender, EventArgs e)
        {
            try
            {
                List<ResponseBookInfo> rbi_List = GetSelectedBooks();
                if (rbi_List.Count > 0)
                {
                    ResponseBookInfo rbi = rbi_List[0];
                    DelegateTool.SetControlEnabled(btnMakeBook, false);
                    DelegateTool.SetControlEnabled(lvBooks, false);
                    DelegateTool.SetControlEnabled(panTop, false);
                    ShowMessage("开始下载此电子书信息……", rbi.BookName);
                    Action<ResponseBookInfo> task = new Action<ResponseBookInfo>(this.LoadAndEditBook);
                    task.BeginInvoke(rbi, (result) =>
                    {
                        if (result.IsCompleted)
                        {
                            DelegateTool.SetControlEnabled(btnMakeBook, true);
                            DelegateTool.SetControlEnabled(lvBooks, true);
                            DelegateTool.SetControlEnabled(panTop, true);
                        }
                    }, null);
                }
            }
            catch (Exception ex)
            {
                FormCommon.Error(ex.Message);
            }
        }

        /// <summary>
        /// The make-book button, disabled at design time, is enabled only while a selected item
        /// carries a record.
        /// </summary>
        private void lvBooks_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                List<ResponseBookInfo> rbi_List = GetSelectedBooks();
                btnMakeBook.Enabled = rbi_List.Count > 0;
            }
            catch (Exception ex)
            {
                FormCommon.Error(ex.Message);
            }
        }

        /// <summary>
        /// Reuses the button handler, which ignores its null arguments.
        /// </summary>
        private void lvBooks_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                btnMakeBook_Click(null, null);
            }
            catch (Exception ex)
            {
                FormCommon.Error(ex.Message);
            }
        }
    }
}
