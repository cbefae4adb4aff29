using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Com.PriveFen.Model.NovleBook
{
    /// <summary>
    /// 文本文件分割工具
    /// </summary>
    public static class TextSpliter
    {
        /// <summary>
        /// 读取文本文件的内容（按BOM识别编码）
        /// </summary>
        /// <param name="path">文件路径</param>
        public static string ReadStringFromTextFile(string path)
        {
            Encoding encoding;
            return ReadStringFromTextFile(path, out encoding);
        }

        private static string ReadStringFromTextFile(string path, out Encoding encoding)
        {
            using (StreamReader reader = new StreamReader(path, Encoding.Default, true))
            {
                string text = reader.ReadToEnd();
                encoding = reader.CurrentEncoding;
                return text;
            }
        }

        /// <summary>
        /// 按每个文件的字数分割文本文件
        /// </summary>
        /// <param name="sourceFile">源文件</param>
        /// <param name="destFolder">保存目录</param>
        /// <param name="charsPerFile">每个文件的字数</param>
        /// <param name="progress">每写出一个文件报告一行</param>
        /// <returns>写出的文件路径</returns>
        public static List<string> SplitTextFileWithChar(string sourceFile, string destFolder, int charsPerFile, Action<string> progress)
        {
            if (charsPerFile < 1)
                throw new ArgumentException("每个文件的字数必须大于0！");
            Encoding encoding;
            string text = ReadStringFromTextFile(sourceFile, out encoding);
            List<string> pieces = new List<string>();
            for (int start = 0; start < text.Length; start += charsPerFile)
                pieces.Add(text.Substring(start, Math.Min(charsPerFile, text.Length - start)));
            return WritePieces(sourceFile, destFolder, pieces, encoding, progress);
        }

        /// <summary>
        /// 按文件个数平均分割文本文件
        /// </summary>
        /// <param name="sourceFile">源文件</param>
        /// <param name="destFolder">保存目录</param>
        /// <param name="fileCount">文件个数</param>
        /// <param name="progress">每写出一个文件报告一行</param>
        /// <returns>写出的文件路径</returns>
        public static List<string> SplitTextFileWithFileCount(string sourceFile, string destFolder, int fileCount, Action<string> progress)
        {
            if (fileCount < 1)
                throw new ArgumentException("文件个数必须大于0！");
            Encoding encoding;
            string text = ReadStringFromTextFile(sourceFile, out encoding);
            List<string> pieces = new List<string>();
            for (int i = 0; i < fileCount; i++)
            {
                int start = (int)((long)text.Length * i / fileCount);
                int end = (int)((long)text.Length * (i + 1) / fileCount);
                pieces.Add(text.Substring(start, end - start));
            }
            return WritePieces(sourceFile, destFolder, pieces, encoding, progress);
        }

        /// <summary>
        /// 把各段文字依次写成“源文件名_序号.txt”
        /// </summary>
        private static List<string> WritePieces(string sourceFile, string destFolder, List<string> pieces, Encoding encoding, Action<string> progress)
        {
            if (!Directory.Exists(destFolder))
                Directory.CreateDirectory(destFolder);
            string name = Path.GetFileNameWithoutExtension(sourceFile);
            List<string> paths = new List<string>();
            for (int i = 0; i < pieces.Count; i++)
            {
                string path = Path.Combine(destFolder, string.Format("{0}_{1}.txt", name, i + 1));
                File.WriteAllText(path, pieces[i], encoding);
                paths.Add(path);
                if (progress != null)
                    progress(string.Format("已生成第{0}个文件：{1}\r\n", i + 1, path));
            }
            return paths;
        }
    }
}
