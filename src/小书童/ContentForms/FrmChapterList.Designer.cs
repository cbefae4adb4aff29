using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EBookBuilder;
using Com.PriveFen.Winform.Delegates;
using Com.PriveFen.Winform;

namespace 小书童.ContentForms
{
    partial class FrmChapterList
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panLeft = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panMain = new System.Windows.Forms.Panel();
            this.lvChapters = new 小书童.Common.ChapterListView();
            this.cmsChapterList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.编辑章节ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除章节ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.移到顶部ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.上移章节ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.下移章节ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.移到底部ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tssResizeSpliter = new System.Windows.Forms.ToolStripSeparator();
            this.调整图片大小RToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panMain.SuspendLayout();
            this.cmsChapterList.SuspendLayout();
            this.SuspendLayout();
            // 
            // panLeft
            // 
            this.panLeft.Controls.Add(this.pictureBox1);
            this.panLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panLeft.Location = new System.Drawing.Point(0, 0);
            this.panLeft.Name = "panLeft";
            this.panLeft.Size = new System.Drawing.Size(59, 362);
            this.panLeft.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pictureBox1.Image = global::小书童.Properties.Resources.FrmBookEditor_LeftBookImage;
            this.pictureBox1.Location = new System.Drawing.Point(8, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(42, 126);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // panMain
            // 
            this.panMain.Controls.Add(this.lvChapters);
            this.panMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panMain.Location = new System.Drawing.Point(59, 0);
            this.panMain.Name = "panMain";
            this.panMain.Size = new System.Drawing.Size(660, 362);
            this.panMain.TabIndex = 1;
            // 
            // lvChapters
            // 
            this.lvChapters.AllowDrop = true;
            this.lvChapters.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvChapters.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvChapters.ContextMenuStrip = this.cmsChapterList;
            this.lvChapters.FullRowSelect = true;
            this.lvChapters.GridLines = true;
            this.lvChapters.HideSelection = false;
            this.lvChapters.Location = new System.Drawing.Point(4, 6);
            this.lvChapters.Name = "lvChapters";
            this.lvChapters.Size = new System.Drawing.Size(651, 351);
            this.lvChapters.TabIndex = 0;
            this.lvChapters.UseCompatibleStateImageBehavior = false;
            this.lvChapters.View = System.Windows.Forms.View.Details;
            this.lvChapters.DragDrop += new System.Windows.Forms.DragEventHandler(this.lvChapters_DragDrop);
            this.lvChapters.DragEnter += new System.Windows.Forms.DragEventHandler(this.lvChapters_DragEnter);
            this.lvChapters.DoubleClick += new System.EventHandler(this.lvChapters_DoubleClick);
            // 
            // cmsChapterList
            // 
            this.cmsChapterList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.编辑章节ToolStripMenuItem,
            this.删除章节ToolStripMenuItem,
            this.toolStripSeparator1,
            this.调整图片大小RToolStripMenuItem,
            this.tssResizeSpliter,
            this.移到顶部ToolStripMenuItem,
            this.上移章节ToolStripMenuItem,
            this.下移章节ToolStripMenuItem,
            this.移到底部ToolStripMenuItem});
            this.cmsChapterList.Name = "contextMenuStrip1";
            this.cmsChapterList.Size = new System.Drawing.Size(165, 192);
            this.cmsChapterList.Opening += new System.ComponentModel.CancelEventHandler(this.cmsChapterList_Opening);
            // 
            // 编辑章节ToolStripMenuItem
            // 
            this.编辑章节ToolStripMenuItem.Image = global::小书童.Properties.Resources.CMS_ChapterList_Edit;
            this.编辑章节ToolStripMenuItem.Name = "编辑章节ToolStripMenuItem";
            this.编辑章节ToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.编辑章节ToolStripMenuItem.Text = "编辑章节";
            this.编辑章节ToolStripMenuItem.Click += new System.EventHandler(this.编辑章节ToolStripMenuItem_Click);
            // 
            // 删除章节ToolStripMenuItem
            // 
            this.删除章节ToolStripMenuItem.Image = global::小书童.Properties.Resources.CMS_ChapterList_Delete;
            this.删除章节ToolStripMenuItem.Name = "删除章节ToolStripMenuItem";
            this.删除章节ToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.删除章节ToolStripMenuItem.Text = "删除章节";
            this.删除章节ToolStripMenuItem.Click += new System.EventHandler(this.删除章节ToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(161, 6);
            // 
            // 移到顶部ToolStripMenuItem
            // 
            this.移到顶部ToolStripMenuItem.Image = global::小书童.Properties.Resources.CMS_ChapterList_Top;
            this.移到顶部ToolStripMenuItem.Name = "移到顶部ToolStripMenuItem";
            this.移到顶部ToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.移到顶部ToolStripMenuItem.Text = "移到顶部";
            this.移到顶部ToolStripMenuItem.Click += new System.EventHandler(this.移到顶部ToolStripMenuItem_Click);
            // 
            // 上移章节ToolStripMenuItem
            // 
            this.上移章节ToolStripMenuItem.Image = global::小书童.Properties.Resources.CMS_ChapterList_Up;
            this.上移章节ToolStripMenuItem.Name = "上移章节ToolStripMenuItem";
            this.上移章节ToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.上移章节ToolStripMenuItem.Text = "上移章节";
            this.上移章节ToolStripMenuItem.Click += new System.EventHandler(this.上移章节ToolStripMenuItem_Click);
            // 
            // 下移章节ToolStripMenuItem
            // 
            this.下移章节ToolStripMenuItem.Image = global::小书童.Properties.Resources.CMS_ChapterList_Down;
            this.下移章节ToolStripMenuItem.Name = "下移章节ToolStripMenuItem";
            this.下移章节ToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.下移章节ToolStripMenuItem.Text = "下移章节";
            this.下移章节ToolStripMenuItem.Click += new System.EventHandler(this.下移章节ToolStripMenuItem_Click);
            // 
            // 移到底部ToolStripMenuItem
            // 
            this.移到底部ToolStripMenuItem.Image = global::小书童.Properties.Resources.CMS_ChapterList_Bottom;
            this.移到底部ToolStripMenuItem.Name = "移到底部ToolStripMenuItem";
            this.移到底部ToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.移到底部ToolStripMenuItem.Text = "移到底部";
            this.移到底部ToolStripMenuItem.Click += new System.EventHandler(this.移到底部ToolStripMenuItem_Click);
            // 
            // tssResizeSpliter
            // 
            this.tssResizeSpliter.Name = "tssResizeSpliter";
            this.tssResizeSpliter.Size = new System.Drawing.Size(161, 6);
            // 
            // 调整图片大小RToolStripMenuItem
            // 
            this.调整图片大小RToolStripMenuItem.Name = "调整图片大小RToolStripMenuItem";
            this.调整图片大小RToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.调整图片大小RToolStripMenuItem.Text = "调整图片大小(&R)";
            this.调整图片大小RToolStripMenuItem.Click += new System.EventHandler(this.调整图片大小RToolStripMenuItem_Click);
            // 
            // FrmChapterList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(719, 362);
            this.Controls.Add(this.panMain);
            this.Controls.Add(this.panLeft);
            this.Name = "FrmChapterList";
            this.Text = "FrmTextBookEditor";
            this.panLeft.ResumeLayout(false);
            this.panLeft.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panMain.ResumeLayout(false);
            this.cmsChapterList.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Panel panLeft;
        private Panel panMain;
        private PictureBox pictureBox1;
        private 小书童.Common.ChapterListView lvChapters;
        private ContextMenuStrip cmsChapterList;
        private ToolStripMenuItem 编辑章节ToolStripMenuItem;
        private ToolStripMenuItem 删除章节ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem 移到顶部ToolStripMenuItem;
        private ToolStripMenuItem 上移章节ToolStripMenuItem;
        private ToolStripMenuItem 下移章节ToolStripMenuItem;
        private ToolStripMenuItem 移到底部ToolStripMenuItem;
        private ToolStripMenuItem 调整图片大小RToolStripMenuItem;
        private ToolStripSeparator tssResizeSpliter;

    }
}
