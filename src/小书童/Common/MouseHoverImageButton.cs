/*
 * A PictureBox used as an image button: it shows HoverImage while the pointer moves over it and
 * goes back to its first image when the pointer leaves.
 */
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace 小书童.Common
{
    [DefaultEvent("Click")]
    [DefaultProperty("Image")]
    public class MouseHoverImageButton : PictureBox
    {
        



        [Browsable(true)]
        [Description("鼠标悬停时的图片")]
        public Image HoverImage { get; set; }

        /// <summary>
        /// The image to restore. It is captured once, on the first mouse event, and is set only
        /// while it is null, so later changes to Image are not remembered here.
        /// </summary>
        private Image _defaultImage;



        public MouseHoverImageButton()
        {

            // AutoSize sizes the control to whichever image is showing, so hover and default
            // images of different sizes change its bounds.
            this.SizeMode = PictureBoxSizeMode.AutoSize;

            this.MouseMove += (sender, e) =>
                              {
                                  if (_defaultImage == null) _defaultImage = Image;
                                  if (HoverImage != null)
                                  {
                                      Image = HoverImage;

                                  }

                              };

            this.MouseLeave += (sender, e) =>
                               {
                                   if (_defaultImage == null) _defaultImage = Image;
                                   if (_defaultImage != null) Image = _defaultImage;


                               };

        }


    }


}
