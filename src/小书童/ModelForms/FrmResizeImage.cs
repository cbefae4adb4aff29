/*
 * Lets the user shrink or enlarge every image in a list of chapters to a chosen width or height,
 * optionally keeping the aspect ratio. Settings are loaded from the shared application config when
 * the form loads and written back to that same config object when resizing starts. The resize loop
 * runs on a worker thread through the delegate's BeginInvoke and reports each finished image
 * through OnResizeProgressChanged and the progress bar. After the loop ends, the completion
 * callback re-enables the controls, raises OnResizeFinished and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Com.PriveFen.Winform.Delegates;
using Com.PriveFen.Winform;
using EBookBuilder;
using 小书童.Common;

namespace 小书童.ModelForms
{
    public partial class FrmResizeImage : ModelFormsParent
    {
        #region 变量属性事件
        private List<Chapter> _chapterList;
        public List<Chapter> ChapterList
        {
            get { return _chapterList; }
            // Assigning the list also refreshes the window title with the image count. For
            // example, two chapters holding 3 and 5 images give a title ending in 已选择8张图片.
            set
            {
                _chapterList = value;
                if (value == null)
                {
                    Text = "调整图片尺寸";
                }
                else
                {
                    Text = String.Format("调整图片尺寸（已选择{0}张图片）", ImageCount);
                }
            }
        }
        /// <summary>
        /// Sums the image counts of all chapters on each call, so it always reflects the current
        /// list rather than a stored number.
        /// </summary>
        public int ImageCount
        {
            get
            {
                int count = 0;
                foreach (var chpt in _chapterList)
                {
                    count += chpt.ImageList.Count;
                }
                return count;
            }
        }

        /// <summary>
        /// Private delegate fields back the public events; they are raised from the worker thread,
        /// so handlers run off the UI thread.
        /// </summary>
        private Action OnResizeFinish;
        /// <summary>
        /// 调整尺寸结束
        /// </summary>
        public event Action OnResizeFinished
        {
            add { OnResizeFinish += value; }
            remove { OnResizeFinish -= value; }
        }

        private Action<int, int> OnPorgressChanged;
        /// <summary>
        /// 调整尺寸进度改变
        /// </summary>
        public event Action<int, int> OnResizeProgressChanged
        {
            add { OnPorgressChanged += value; }
            remove { OnPorgressChanged -= value; }
        }
        #endregion

        public FrmResizeImage()
        {
            InitializeComponent();
            // Going through the setter gives a non-null list and a title showing zero images from
            // the start.
            ChapterList = new List<Chapter>();
        }

        #region 自定义方法
        /// <summary>
        /// 初始化配置
        /// </summary>
        private void InitConfig()
        {
            var config = StaticVariables.AppConfig.ResizeImageConfig;
            // Setting Checked fires rbtResizeType_CheckedChanged, which enables only the matching
            // size box.
            rbtResizeType_Width.Checked = config.ResizeType == ResizeImageType.ResizeWidth;
            rbtResizeType_Height.Checked = config.ResizeType == ResizeImageType.ResizeHeight;
            // NumericUpDown rejects values outside 1 to 10000000 with an exception, which the Load
            // handler catches and reports.
            txtWidth.Value = config.ResizeWidth;
            txtHeight.Value = config.ResizeHeight;
            ckbKeepScale.Checked = config.KeepScale;
        }

        /// <summary>
        /// 更新配置
        /// </summary>
        /// <returns></returns>
        private ResizeImageConfig UpdateConfig()
        {
            // Writes the dialog values into the shared config instance and returns that same
            // object, so the choices persist for the next opening.
            var config = StaticVariables.AppConfig.ResizeImageConfig;
            // Any state other than width checked, including neither radio checked, is saved as
            // ResizeHeight.
            config.ResizeType = rbtResizeType_Width.Checked ? ResizeImageType.ResizeWidth : ResizeImageType.ResizeHeight;
            config.ResizeWidth = (int)txtWidth.Value;
            config.ResizeHeight = (int)txtHeight.Value;
            config.KeepScale = ckbKeepScale.Checked;
            return config;
        }

        /// <summary>
        /// 调整图片尺寸
        /// </summary>
        /// <param name="config">调整图片尺寸配置</param>
        /// <param name="chptList">章节列表</param>
        private void ResizeImage(ResizeImageConfig config, List<Chapter> chptList)
        {
            // The total comes from the form's own chapter list and is the denominator for progress
            // events.
            int totalCount = 0;
            foreach (var chpt in _chapterList)
            {
                totalCount += chpt.ImageList.Count;
            }

            int resizedCount = 0;
            for (int i = 0; i < chptList.Count; i++)
            {
                var chpt = chptList[i];
                for (int j = 0; j < chpt.ImageList.Count; j++)
                {
                    var img = chpt.ImageList[j];

                    // A ResizeType matching neither branch leaves the image unchanged, yet it is
                    // still counted as processed.
                    if (config.ResizeType == ResizeImageType.ResizeWidth)
                    {
                        img = ImageTool.ResizeImage(img, config.ResizeWidth, config.KeepScale);
                    }
                    else if (config.ResizeType == ResizeImageType.ResizeHeight)
                    {
                        img = ImageTool.ResizeImageByHeight(img, config.ResizeHeight, config.KeepScale);
                    }

                    // Each image is replaced in place inside its chapter's list, so callers see
                    // the resized images through the same Chapter objects.
                    chpt.ImageList[j] = img;

                    resizedCount++;
                    if (OnPorgressChanged != null)
                    {
                        OnPorgressChanged(resizedCount, totalCount);
                    }
                    DelegateTool.SetProgressBarValue(pgbResizeProgress, resizedCount);
                    // With 4 images, for instance, the run takes at least 2 seconds, so the
                    // progress bar is visible.
                    if (totalCount < 10) System.Threading.Thread.Sleep(500); //如果少于10张图片，则逐张调整时间间隔为0.5秒
                }
            }
        }

        /// <summary>
        /// 追加章节至章节列表
        /// </summary>
        /// <param name="chapters"></param>
        public void AppendChapter(params Chapter[] chapters)
        {
            if (chapters.Length > 0)
            {
                ChapterList.AddRange(chapters);
                // Assigning the list to itself runs the setter again so the title shows the new
                // image count.
                ChapterList = ChapterList;
            }
        }
        #endregion

        #region 事件处理
        /// <summary>
        /// 窗口加载
        /// </summary>
        private void FrmResizeImage_Load(object sender, EventArgs e)
        {
            try
            {
                InitConfig();
            }
            catch (Exception ex)
            {
                FormCommon.Error(ex.Message);
            }
        }

        /// <summary>
        /// 单选按钮切换
        /// </summary>
        private void rbtResizeType_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                txtWidth.Enabled = rbtResizeType_Width.Checked;
                txtHeight.Enabled = rbtResizeType_Height.Checked;
            }
            catch (Exception ex)
            {
                FormCommon.Error(ex.Message);
            }
        }

        /// <summary>
        /// 开始调整尺寸
        /// </summary>
        private void btnResizeImage_Click(object sender, EventArgs e)
        {
            try
            {
                var resizeConfig = UpdateConfig();
                // The maximum must be set before the worker starts, because ResizeImage sets the
                // bar to values up to this count.
                pgbResizeProgress.Maximum = ImageCount;

                DelegateTool.SetControlEnabled(panConfig, false);
                DelegateTool.SetControlEnabled(btnResizeImage, false);
                DelegateTool.SetControlVisable(pgbResizeProgress, true);

                Action<ResizeImageConfig, List<Chapter>> ac = ResizeImage;
                //调整图片尺寸
                ac.BeginInvoke(resizeConfig, ChapterList, result =>
                {
                    // The controls are re-enabled before EndInvoke, so they come back whether
                    // resizing succeeded or failed.
                    if (result.IsCompleted)
                    {
                        DelegateTool.SetControlEnabled(panConfig, true);
                        DelegateTool.SetControlEnabled(btnResizeImage, true);
                        try
                        {
                            // EndInvoke rethrows any exception from ResizeImage; on error the
                            // message is shown and the form stays open.
                            ac.EndInvoke(result);
                        }
                        catch (Exception ex)
                        {
                            FormCommon.Error(ex.Message, "调整尺寸时出错");
                            return;
                        }

                        if (OnResizeFinish != null)
                        {
                            OnResizeFinish.Invoke();
                        }

                        FormCommon.Alert("已成功调整图片尺寸！", "调整尺寸");
                        // The callback runs on a worker thread, so Close is posted to the form's
                        // UI thread instead of being called directly.
                        BeginInvoke(new Action<Form>(frm => frm.Close()), this);
                    }
                }, ac);

            }
            catch (Exception ex)
            {
                FormCommon.Error(ex.Message);
            }
        } 
        #endregion
    }
}
