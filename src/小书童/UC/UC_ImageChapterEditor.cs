/*
 * A WinForms control that edits one chapter as an ordered list of images, with a thumbnail row per
 * image, a zoomed preview of the first selected image, and buttons to add, delete and move images.
 * LoadImageList fills the key-to-image dictionary, a new thumbnail image list and the rows
 * together, and AppendImageToList adds to all three at the end. Delete and both moves change only
 * the dictionary, then rebuild everything through LoadImageByDict, which feeds the dictionary's
 * values back into LoadImageList. Callers read the result through ImageList, and each handler
 * shows any exception's message instead of letting it escape.
 */
namespace 小书童.UC
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Com.PriveFen.Winform;
    using System.Collections.Generic;
    using System.Linq;
    using 小书童.Common;

    /// <summary>
    /// Keeps the chapter's images in _imageDict, whose insertion order is the display order,
    /// alongside the list view and its image list.
    /// </summary>
    public class UC_ImageChapterEditor : ChapterContentEditor
    {
        /// <summary>
        /// Its keys are also the rows' ImageKey and the names in the list view's SmallImageList,
        /// which is what ties an image to its row and thumbnail.
        /// </summary>
        private Dictionary<string, Image> _imageDict = new Dictionary<string, Image>();
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private UC_ImageButton btnMoveDown;
        private UC_ImageButton btnAddImages;
        private UC_ImageButton btnMoveUp;
        private UC_ImageButton btnDeleteImage;
        private ColumnHeader columnHeader0;
        private ColumnHeader columnHeader1;
        private Panel panRightControls;
        private Panel panRight_ImageView;
        private Panel panRight_Controls;
        private PictureBox picPreview;
        private Panel panLeft_ListView;
        private Splitter splitter1;
        private ListView lvImages;

        /// <summary>
        /// 获取选中的图像KEY列表
        /// </summary>
        public List<string> KeyListOfSelectedImages
        {
            get
            {
                // Keys follow the list's order of the selected rows. The list is empty when
                // nothing is selected.
                List<string> lst = new List<string>();
                foreach (ListViewItem item in this.lvImages.SelectedItems)
                {
                    // ImageKey is the dictionary key, so each returned key can be used directly to
                    // look up the image in _imageDict.
                    lst.Add(item.ImageKey);
                }
                return lst;
            }
        }
        /// <summary>
        /// 获取图像列表
        /// </summary>
        public List<Image> ImageList
        {
            get
            {
                // The same Image instances as the editor holds, in display order.
                var lst = new List<Image>();
                // The list itself is new on each call, so adding, removing or reordering its
                // entries does not affect the editor until it is passed back to LoadImageList.
                foreach (Image item in this._imageDict.Values) { lst.Add(item); }
                return lst;
            }
        }
        
        public UC_ImageChapterEditor()
        {
            // The list view has no image list until LoadImageList runs, so a load, even with null,
            // has to come before images can be appended.
            this.InitializeComponent();
        }

        /// <summary>
        /// 创建图像对应的ListViewItem
        /// </summary>
        /// <param name="imgKey"></param>
        /// <returns></returns>
        private ListViewItem CreateImageItem(string imgKey)
        {
            // Row text is left empty for the caller to set, and the lookup below requires the
            // image to be in _imageDict already.
            var newItem = new ListViewItem();
            newItem.ImageKey = imgKey;
            Image img = this._imageDict[imgKey];
            // Fills the second column; an 800 by 600 image shows as 尺寸：800 x 600.
            newItem.SubItems.Add(string.Format("尺寸：{0} x {1}", img.Width, img.Height));
            return newItem;
        }
        /// <summary>
        /// 添加图像到列表
        /// </summary>
        /// <param name="imgKey"></param>
        /// <param name="img"></param>
        private void AppendImageToList(string imgKey, System.Drawing.Image img)
        {
            // Needs SmallImageList to be set, which LoadImageList does.
            this.lvImages.SmallImageList.Images.Add(imgKey, img);
            // The dictionary entry must exist before CreateImageItem runs, because that method
            // reads the image's size from it.
            this._imageDict.Add(imgKey, img);
            // The same row text and size column as LoadImageList gives.
            ListViewItem newItem = this.CreateImageItem(imgKey);
            // The number is the row count before adding plus one, so with three rows the new row
            // reads 第4画.
            newItem.Text = string.Format("第{0}画", this.lvImages.Items.Count + 1);
            newItem.ImageKey = imgKey;
            this.lvImages.Items.Add(newItem);
        }
        /// <summary>
        /// 加载图像列表
        /// </summary>
        /// <param name="imgList"></param>
        public void LoadImageList(List<Image> imgList)
        {
            // A null list loads as an empty chapter.
            if (imgList == null) { imgList = new List<Image>(); }
            this._imageDict.Clear();
            this.lvImages.Items.Clear();
            // A fresh image list on every load, storing thumbnails at 128 by 128 in 32-bit colour,
            // while _imageDict keeps the full images for the preview and the size text.
            var listImages = new ImageList();
            listImages.ImageSize = new Size(128, 128);
            listImages.ColorDepth = ColorDepth.Depth32Bit;
            // Rows are gathered and added with one AddRange call after the image list is attached.
            var lstItems = new List<ListViewItem>();
            for (int i = 0; i < imgList.Count; i++)
            {
                // Keys are the zero-based position, and row text is one-based. E.g. three images
                // get keys "0".."2" and rows 第1画..第3画.
                string imgkey = i.ToString();
                Image img = imgList[i];
                listImages.Images.Add(imgkey, img);
                this._imageDict.Add(imgkey, img);
                var newItem = this.CreateImageItem(imgkey);
                newItem.Text = string.Format("第{0}画", i + 1);
                lstItems.Add(newItem);
            }
            // The image list is attached only after it is filled, and before the items that refer
            // to it by key.
            ImageList oldImages = this.lvImages.SmallImageList;
            this.lvImages.SmallImageList = listImages;
            // Each load creates a new image list, so the replaced one is disposed once the list
            // view no longer refers to it.
            if (oldImages != null) oldImages.Dispose();
            this.lvImages.Items.AddRange(lstItems.ToArray());
        }
        /// <summary>
        /// 从字典加载图像
        /// </summary>
        private void LoadImageByDict()
        {
            List<Image> lst = new List<Image>();
            foreach (string imgKey in this._imageDict.Keys)
            {
                lst.Add(this._imageDict[imgKey]);
            }
            // LoadImageList clears the dictionary and renumbers keys as "0", "1", ... by position.
            // The values are copied out first so the order survives. Items are recreated, so the
            // selection is not kept.
            this.LoadImageList(lst);
        }

        private void lvImages_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                List<string> lst = this.KeyListOfSelectedImages;
                // Deleting needs at least one selected row.
                this.btnDeleteImage.Enabled = lst.Count > 0;

                // The index in SmallImageList equals the row position because LoadImageList adds
                // images in row order. Move up needs the topmost selected row to be below the
                // first row, and move down needs the bottommost above the last.
                this.btnMoveUp.Enabled = lst.Count > 0 && this.lvImages.SmallImageList.Images.IndexOfKey(lst[0]) > 0;
                this.btnMoveDown.Enabled = lst.Count > 0 && this.lvImages.SmallImageList.Images.IndexOfKey(lst[lst.Count - 1]) < (this.lvImages.SmallImageList.Images.Count - 1);

                // The preview uses the full image from the dictionary rather than the thumbnail,
                // and it is cleared when nothing is selected.
                this.picPreview.Image = lst.Count > 0 ? this._imageDict[lst[0]] : null;
            }
            catch (Exception ex) { FormCommon.Error(ex.Message); }
        }

        /// <summary>
        /// 添加图像
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddImages_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.Multiselect = true;
                // The dialog offers only jpg, png, gif, bmp and ico files.
                dlg.Filter = "图像文件(*.jpg;*.png;*.gif;*.bmp;*.ico)|*.jpg;*.png;*.gif;*.bmp;*.ico";
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // Each chosen file is appended to the end in the dialog's order, so rows added
                    // earlier keep their places.
                    foreach (string fname in dlg.FileNames)
                    {
                        try
                        {
                            Image img = EBookBuilder.ImageTool.OpenImageFromFile(fname);
                            // Keys here are "IMG_" plus a new GUID, unique across clicks, and stay
                            // until the next reload renumbers them. A file that cannot be read is
                            // reported and skipped.
                            var imgKey = string.Format("IMG_{0}", Guid.NewGuid().ToString("N"));
                            this.AppendImageToList(imgKey, img);
                        }
                        catch (Exception ex) { FormCommon.Error(ex.Message, "添加图片"); }
                    }
                }
                dlg.Dispose();
            }
            catch (Exception ex) { FormCommon.Error(ex.Message); }
        }

        /// <summary>
        /// 删除图像
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDeleteImage_Click(object sender, EventArgs e)
        {
            try
            {
                // The keys are read before asking. If the answer is not Yes, nothing is changed.
                List<string> lst = this.KeyListOfSelectedImages;
                if (FormCommon.Ask("确定要删除选中的漫画吗？", "删除漫画", MessageBoxButtons.YesNo) != DialogResult.Yes) { return; }
                //删除图像项并更新
                foreach (string item in lst)
                {
                    // Dictionary.Remove returns false for a key that is not present instead of
                    // throwing.
                    this._imageDict.Remove(item);
                }
                // The reload renumbers the remaining rows; deleting 第2画 out of four leaves 第1画 to
                // 第3画.
                this.LoadImageByDict();
            }
            catch (Exception ex) { FormCommon.Error(ex.Message); }
        }
        /// <summary>
        /// 上移
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> lst = this.KeyListOfSelectedImages;
                // A working copy of the keys in display order; only this list is reordered, and
                // _imageDict is rebuilt from it afterwards.
                List<string> lstAll = new List<string>(this._imageDict.Keys.ToArray());
                // Selected keys come in list order, so walking them top-down lets each move one
                // slot up without jumping another selected image. E.g. order 0,1,2,3 with 1 and 2
                // selected gives 1,0,2,3 and then 1,2,0,3.
                foreach (string imgKey in lst)
                {
                    int index = lstAll.IndexOf(imgKey);
                    // The first row cannot move up, and the button stays disabled unless the
                    // topmost selected row is below it.
                    if (index <= 0) { continue; }
                    lstAll.Remove(imgKey);
                    // Removing the key leaves the earlier entries where they were, so inserting at
                    // index - 1 puts it just above its former neighbour.
                    lstAll.Insert(index - 1, imgKey);
                }
                // The list order is taken from the dictionary's insertion order, so a fresh
                // dictionary is filled in the new order instead of reordering the old one.
                Dictionary<string, Image> dicResult = new Dictionary<string, Image>();
                foreach (string imgKey in lstAll)
                {
                    dicResult.Add(imgKey, this._imageDict[imgKey]);
                }
                // Every key in lstAll came from the old dictionary, so the new one holds the same
                // images with nothing lost or added.
                this._imageDict = dicResult;
                // The reload gives new keys "0", "1", and so on in the new order.
                this.LoadImageByDict();
            }
            catch (Exception ex) { FormCommon.Error(ex.Message); }
        }
        /// <summary>
        /// 下移
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> lst = this.KeyListOfSelectedImages;
                // A copy of the keys in display order, reordered here and then used to rebuild
                // _imageDict as in the move up handler.
                List<string> lstAll = new List<string>(this._imageDict.Keys.ToArray());
                // Walks the selection bottom-up for the same reason as moving up. E.g. 0,1,2,3
                // with 1 and 2 selected gives 0,1,3,2 and then 0,3,1,2.
                for (int i = lst.Count - 1; i >= 0; i--)
                {
                    string imgKey = lst[i];
                    int index = lstAll.IndexOf(imgKey);
                    // The last row cannot move down.
                    if (index >= lstAll.Count - 1) { continue; }
                    lstAll.Remove(imgKey);
                    // After the removal, the row that followed has shifted into index, so
                    // inserting at index + 1 places the key just after it; for 0,1,2,3 moving 2
                    // gives 0,1,3 and then 0,1,3,2.
                    lstAll.Insert(index + 1, imgKey);
                }
                Dictionary<string, Image> dicResult = new Dictionary<string, Image>();
                foreach (string imgKey in lstAll)
                {
                    dicResult.Add(imgKey, this._imageDict[imgKey]);
                }
                this._imageDict = dicResult;
                this.LoadImageByDict();
            }
            catch (Exception ex) { FormCommon.Error(ex.Message); }
        }

        /// <summary>
        /// The container is disposed only when it exists and disposing is true, and the base
        /// control is disposed in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// A 260-pixel panel is docked right, holding a 92-pixel button strip with the preview
        /// filling the rest, next to a 3-pixel splitter and a list view that fills the left. The
        /// list view uses Details view with order and size columns, full-row select and
        /// HideSelection off, so the selection stays visible while a button has focus. All five
        /// event handlers are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.panRightControls = new System.Windows.Forms.Panel();
            this.panRight_ImageView = new System.Windows.Forms.Panel();
            this.picPreview = new System.Windows.Forms.PictureBox();
            this.panRight_Controls = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.btnMoveDown = new UC_ImageButton();
            this.btnAddImages = new UC_ImageButton();
            this.btnMoveUp = new UC_ImageButton();
            this.btnDeleteImage = new UC_ImageButton();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panLeft_ListView = new System.Windows.Forms.Panel();
            this.lvImages = new System.Windows.Forms.ListView();
            this.columnHeader0 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.panRightControls.SuspendLayout();
            this.panRight_ImageView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPreview)).BeginInit();
            this.panRight_Controls.SuspendLayout();
            this.panLeft_ListView.SuspendLayout();
            this.SuspendLayout();
            // 
            // panRightControls
            // 
            this.panRightControls.Controls.Add(this.panRight_ImageView);
            this.panRightControls.Controls.Add(this.panRight_Controls);
            this.panRightControls.Dock = System.Windows.Forms.DockStyle.Right;
            this.panRightControls.Location = new System.Drawing.Point(551, 0);
            this.panRightControls.Name = "panRightControls";
            this.panRightControls.Size = new System.Drawing.Size(260, 435);
            this.panRightControls.TabIndex = 2;
            // 
            // panRight_ImageView
            // 
            this.panRight_ImageView.Controls.Add(this.picPreview);
            this.panRight_ImageView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panRight_ImageView.Location = new System.Drawing.Point(0, 92);
            this.panRight_ImageView.Name = "panRight_ImageView";
            this.panRight_ImageView.Size = new System.Drawing.Size(260, 343);
            this.panRight_ImageView.TabIndex = 1;
            // 
            // picPreview
            // 
            this.picPreview.BackColor = System.Drawing.Color.PapayaWhip;
            this.picPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picPreview.Location = new System.Drawing.Point(0, 0);
            this.picPreview.Name = "picPreview";
            this.picPreview.Size = new System.Drawing.Size(260, 343);
            this.picPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picPreview.TabIndex = 0;
            this.picPreview.TabStop = false;
            // 
            // panRight_Controls
            // 
            this.panRight_Controls.Controls.Add(this.label1);
            this.panRight_Controls.Controls.Add(this.btnMoveDown);
            this.panRight_Controls.Controls.Add(this.btnAddImages);
            this.panRight_Controls.Controls.Add(this.btnMoveUp);
            this.panRight_Controls.Controls.Add(this.btnDeleteImage);
            this.panRight_Controls.Dock = System.Windows.Forms.DockStyle.Top;
            this.panRight_Controls.Location = new System.Drawing.Point(0, 0);
            this.panRight_Controls.Name = "panRight_Controls";
            this.panRight_Controls.Size = new System.Drawing.Size(260, 92);
            this.panRight_Controls.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(260, 23);
            this.label1.TabIndex = 6;
            this.label1.Text = "漫画操作";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.BackColor = System.Drawing.Color.Transparent;
            this.btnMoveDown.ButtonText = "下移一画";
            this.btnMoveDown.HoverImage = global::小书童.Properties.Resources.ImageButton_Small_Hover_60x19;
            this.btnMoveDown.Image = global::小书童.Properties.Resources.ImageButton_Small_60x19;
            this.btnMoveDown.Location = new System.Drawing.Point(6, 60);
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.Size = new System.Drawing.Size(60, 19);
            this.btnMoveDown.TabIndex = 5;
            this.btnMoveDown.TextColor = System.Drawing.Color.White;
            this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
            // 
            // btnAddImages
            // 
            this.btnAddImages.BackColor = System.Drawing.Color.Transparent;
            this.btnAddImages.ButtonText = "添加漫画";
            this.btnAddImages.HoverImage = global::小书童.Properties.Resources.ImageButton_Small_Hover_60x19;
            this.btnAddImages.Image = global::小书童.Properties.Resources.ImageButton_Small_60x19;
            this.btnAddImages.Location = new System.Drawing.Point(72, 35);
            this.btnAddImages.Name = "btnAddImages";
            this.btnAddImages.Size = new System.Drawing.Size(60, 19);
            this.btnAddImages.TabIndex = 4;
            this.btnAddImages.TextColor = System.Drawing.Color.White;
            this.btnAddImages.Click += new System.EventHandler(this.btnAddImages_Click);
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.BackColor = System.Drawing.Color.Transparent;
            this.btnMoveUp.ButtonText = "上移一画";
            this.btnMoveUp.HoverImage = global::小书童.Properties.Resources.ImageButton_Small_Hover_60x19;
            this.btnMoveUp.Image = global::小书童.Properties.Resources.ImageButton_Small_60x19;
            this.btnMoveUp.Location = new System.Drawing.Point(6, 35);
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.Size = new System.Drawing.Size(60, 19);
            this.btnMoveUp.TabIndex = 3;
            this.btnMoveUp.TextColor = System.Drawing.Color.White;
            this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
            // 
            // btnDeleteImage
            // 
            this.btnDeleteImage.BackColor = System.Drawing.Color.Transparent;
            this.btnDeleteImage.ButtonText = "删除";
            this.btnDeleteImage.HoverImage = global::小书童.Properties.Resources.ImageButton_Small_Hover_60x19;
            this.btnDeleteImage.Image = global::小书童.Properties.Resources.ImageButton_Small_60x19;
            this.btnDeleteImage.Location = new System.Drawing.Point(72, 60);
            this.btnDeleteImage.Name = "btnDeleteImage";
            this.btnDeleteImage.Size = new System.Drawing.Size(60, 19);
            this.btnDeleteImage.TabIndex = 2;
            this.btnDeleteImage.TextColor = System.Drawing.Color.White;
            this.btnDeleteImage.Click += new System.EventHandler(this.btnDeleteImage_Click);
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter1.Location = new System.Drawing.Point(548, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 435);
            this.splitter1.TabIndex = 3;
            this.splitter1.TabStop = false;
            // 
            // panLeft_ListView
            // 
            this.panLeft_ListView.Controls.Add(this.lvImages);
            this.panLeft_ListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panLeft_ListView.Location = new System.Drawing.Point(0, 0);
            this.panLeft_ListView.Name = "panLeft_ListView";
            this.panLeft_ListView.Size = new System.Drawing.Size(548, 435);
            this.panLeft_ListView.TabIndex = 4;
            // 
            // lvImages
            // 
            this.lvImages.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader0,
            this.columnHeader1});
            this.lvImages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvImages.FullRowSelect = true;
            this.lvImages.GridLines = true;
            this.lvImages.HideSelection = false;
            this.lvImages.Location = new System.Drawing.Point(0, 0);
            this.lvImages.Name = "lvImages";
            this.lvImages.Size = new System.Drawing.Size(548, 435);
            this.lvImages.TabIndex = 0;
            this.lvImages.UseCompatibleStateImageBehavior = false;
            this.lvImages.View = System.Windows.Forms.View.Details;
            this.lvImages.SelectedIndexChanged += new System.EventHandler(this.lvImages_SelectedIndexChanged);
            // 
            // columnHeader0
            // 
            this.columnHeader0.Text = "漫画顺序";
            this.columnHeader0.Width = 180;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "图像信息";
            this.columnHeader1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader1.Width = 120;
            // 
            // UC_ImageChapterEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panLeft_ListView);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panRightControls);
            this.Name = "UC_ImageChapterEditor";
            this.Size = new System.Drawing.Size(811, 435);
            this.panRightControls.ResumeLayout(false);
            this.panRight_ImageView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picPreview)).EndInit();
            this.panRight_Controls.ResumeLayout(false);
            this.panLeft_ListView.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
