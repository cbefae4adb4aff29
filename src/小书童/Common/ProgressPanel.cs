/*
 * Draws a progress indicator on a panel: SetProgressInfo checks and stores a percentage and a
 * message, then invalidates the panel so OnPaint runs. At paint time, outside design mode, a
 * resource bitmap is stretched across a width proportional to the percentage, and the message is
 * drawn centred on top of it.
 */
using System;




using System.Windows.Forms;

using System.Drawing;



namespace 小书童.Common

{
    public class ProgressPanel : Panel

    {

        private string _text;

        /// <summary>
        /// Hides the inherited Text; the private setter leaves SetProgressInfo as the only way to
        /// change it.
        /// </summary>
        public string Text

        {

            get { return _text; }

            private set { _text = value; }

        }



        private float _value;

        public float Value

        {

            get { return _value; }

            private set { _value = value; }

        }

        public ProgressPanel()

            : base()

        { }



        private void DrawText(Graphics g)

        {

            var size = g.MeasureString(Text, this.Font);



            using (SolidBrush brush = new SolidBrush(this.ForeColor))
                g.DrawString(Text,

                            this.Font,
                            brush,
                            new PointF((this.Width - size.Width) / 2, (this.Height - size.Height) / 2));

        }



        private void DrawProgress(Graphics g)

        {

            // Value is a percentage: 25 on a 400-pixel-wide panel gives 25 / 100 * 400 = 100
            // pixels, and the cast truncates any fraction.
            int width = (int)(Value / 100 * this.Width);

            // A zero width or height skips drawing, because a Bitmap cannot be created with an
            // empty size.
            if (width <= 0 || this.Height <= 0)
                return;



            // Each read of the resource gives a new bitmap, so it and its resized copy are
            // disposed after drawing.
            using (Bitmap background = Properties.Resources.ProgressBarBackground)
            using (var pictureProgressBarBackground = new Bitmap(background, new System.Drawing.Size(width, this.Height)))
                g.DrawImage(pictureProgressBarBackground, new Point(0, 0));

        }



        public void SetProgressInfo(float progressValue, string message)

        {

            // Both ends of the range are allowed; out-of-range input throws before Value or Text
            // changes.
            if (progressValue < 0.0f || progressValue > 100.0f)

                throw new Exception("“progressValue”的值，必须为从0到100的数字。");



            this.Value = progressValue;

            this.Text = message;



            //在需要时重绘指定的区域

            this.Invalidate();

        }



        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)

        {

            base.OnPaint(e);

            if (!this.DesignMode)

            {

                Graphics g = e.Graphics;

                DrawProgress(g);



                // 绘制文字

                if (!string.IsNullOrEmpty(this.Text))

                {

                    DrawText(e.Graphics);

                }

            }

        }

    }

}
