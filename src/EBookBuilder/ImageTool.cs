using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;

namespace EBookBuilder
{
    /// <summary>
    /// 图片工具：读取、保存、缩放、合并图片
    /// </summary>
    public static class ImageTool
    {
        /// <summary>
        /// 从文件读取图片（读入内存，不锁定文件）
        /// </summary>
        /// <param name="path">图片文件路径</param>
        public static Image ReadImageFromFile(string path)
        {
            return ReadImageFromBytes(File.ReadAllBytes(path));
        }

        /// <summary>
        /// 从内存中的图片数据创建一个独立的Bitmap
        /// </summary>
        internal static Bitmap ReadImageFromBytes(byte[] bytes)
        {
            using (MemoryStream ms = new MemoryStream(bytes))
            using (Image img = Image.FromStream(ms))
            {
                return new Bitmap(img);
            }
        }

        /// <summary>
        /// 从文件打开图片
        /// </summary>
        /// <param name="path">图片文件路径</param>
        public static Image OpenImageFromFile(string path)
        {
            return ReadImageFromFile(path);
        }

        /// <summary>
        /// 保存图片到文件，目录不存在时创建
        /// </summary>
        public static void SaveImageToFile(Image image, string path, ImageFormat format)
        {
            string dir = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
                Directory.CreateDirectory(dir);
            using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                image.Save(fs, format);
            }
        }

        /// <summary>
        /// 把图片缩放到指定尺寸
        /// </summary>
        public static Image ResizeImage(Image image, Size size)
        {
            Bitmap bmp = new Bitmap(Math.Max(1, size.Width), Math.Max(1, size.Height));
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.Clear(Color.White);
                g.DrawImage(image, 0, 0, bmp.Width, bmp.Height);
            }
            return bmp;
        }

        /// <summary>
        /// 按宽度缩放图片，宽度为0时保持原宽度
        /// </summary>
        /// <param name="keepScale">是否按比例调整高度</param>
        public static Image ResizeImage(Image image, int width, bool keepScale)
        {
            if (width <= 0) width = image.Width;
            int height = keepScale ? (int)Math.Round((double)image.Height * width / image.Width) : image.Height;
            return ResizeImage(image, new Size(width, height));
        }

        /// <summary>
        /// 按高度缩放图片
        /// </summary>
        /// <param name="keepScale">是否按比例调整宽度</param>
        public static Image ResizeImageByHeight(Image image, int height, bool keepScale)
        {
            if (height <= 0) height = image.Height;
            int width = keepScale ? (int)Math.Round((double)image.Width * height / image.Height) : image.Width;
            return ResizeImage(image, new Size(width, height));
        }

        /// <summary>
        /// 把多张图片从上到下合并成一张，宽度为0时取最宽图片的宽度
        /// </summary>
        public static Image MergerImage(List<Image> images, int width)
        {
            if (width <= 0)
                foreach (Image img in images)
                    width = Math.Max(width, img.Width);

            List<Image> scaled = new List<Image>();
            int height = 0;
            foreach (Image img in images)
            {
                Image s = ResizeImage(img, width, true);
                scaled.Add(s);
                height += s.Height;
            }

            Bitmap bmp = new Bitmap(width, Math.Max(1, height));
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                int top = 0;
                foreach (Image s in scaled)
                {
                    g.DrawImage(s, 0, top, s.Width, s.Height);
                    top += s.Height;
                    s.Dispose();
                }
            }
            return bmp;
        }
    }
}
