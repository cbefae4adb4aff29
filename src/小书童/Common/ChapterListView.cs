/*
 * Shows chapters in a details-mode list with title, size and content columns, and keys 16x16 text
 * and image icons as "Text" and "Image". The constructor builds the image list before assigning it
 * as SmallImageList, then builds the columns. Each resize releases the previous clip region and
 * rebuilds a rounded one from the new size. Painting then draws a red border inside that region.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using 小书童.Properties;

namespace 小书童.Common
{
    public class ChapterListView : ListView
    {
        private ImageList _imgList;
        public ChapterListView()
        {
            this.View = System.Windows.Forms.View.Details;
            this.MultiSelect = true;
            this.FullRowSelect = true;
            this.HideSelection = false;
            this.GridLines = true;
            this.BorderStyle = System.Windows.Forms.BorderStyle.None;
            BuildImageList();
            this.SmallImageList = _imgList;
            BuildColumns();
        }
        /// <summary>
        /// 构建图片列表
        /// </summary>
        private void BuildImageList()
        {
            _imgList = new ImageList();
            _imgList.ImageSize = new Size(16, 16);
            _imgList.Images.Add("Text", Resources.FrmBookEditor_Lv_Text);
            _imgList.Images.Add("Image", Resources.FrmBookEditor_Lv_Image);
        }
        private void BuildColumns()
        {
            // Clearing first keeps the list at exactly these three columns if this runs again.
            this.Columns.Clear();
            this.Columns.Add("Title", "章节名称", 350, System.Windows.Forms.HorizontalAlignment.Left, -1);
            this.Columns.Add("Size", "大小", 90, System.Windows.Forms.HorizontalAlignment.Center, -1);
            this.Columns.Add("Content", "内容", 120, System.Windows.Forms.HorizontalAlignment.Center, -1);
        }
        /// <summary>
        /// 根据窗体设置窗体区域
        /// </summary>
        public void SetWindowRegion()
        {
            GraphicsPath FormPath;
            // The shape is inset one pixel on every side, so a 200x100 control gives a rectangle
            // at (1,1) sized 198x98.
            Rectangle rect = new Rectangle(1, 1, this.Width - 2, this.Height - 2);
            FormPath = GetRoundedRectPath(rect, 10);
            // The path is only needed to build the region, so it is disposed right after.
            this.Region = new Region(FormPath);
            FormPath.Dispose();
        }
        /// <summary>
        /// 创建露出区域
        /// </summary>
        /// <param name="rect">圆角矩形的范围</param>
        /// <param name="radius">圆角的半径</param>
        /// <returns></returns>
        public GraphicsPath GetRoundedRectPath(Rectangle rect, int radius)
        {
            // The radius is used as the whole side of each corner's arc box, so 10 gives 10x10
            // boxes and curves of about 5 pixels.
            int diameter = radius;
            Rectangle arcRect = new Rectangle(rect.Location, new Size(diameter, diameter));
            GraphicsPath path = new GraphicsPath();
            // The arcs run clockwise from top-left at 180°, through top-right and bottom-right, to
            // bottom-left. The box moves to each corner before its arc is added, and CloseFigure
            // joins the straight edges.
            path.AddArc(arcRect, 180, 90);
            arcRect.X = rect.Right - diameter;
            path.AddArc(arcRect, 270, 90);
            arcRect.Y = rect.Bottom - diameter;
            path.AddArc(arcRect, 0, 90);
            arcRect.X = rect.Left;
            path.AddArc(arcRect, 90, 90);
            path.CloseFigure();  //闭合曲线
            return path;
        }
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // The old region is disposed once the control no longer holds it.
            Region oldRegion = this.Region;
            this.Region = null;
            if (oldRegion != null) oldRegion.Dispose();
            SetWindowRegion();
            this.Invalidate();
        }
        #region 重绘事件

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The border's right and bottom sit four pixels inside the control, so a 200x100
            // control gets a rectangle from (0,0) to (196,96).
            using (Pen pen = new Pen(Color.FromArgb(255, 0, 0)))
                e.Graphics.DrawRectangle(pen, Rectangle.FromLTRB(0, 0, this.Width - 4, this.Height - 4));
        }

        #endregion
    }
}
