using System;
using System.IO;

namespace EBookBuilder
{
    /// <summary>
    /// 电子书生成器的基类
    /// </summary>
    public abstract class BookOperater
    {
        #region 属性和事件

        /// <summary>
        /// 所有生成过程共用的线程锁
        /// </summary>
        protected static readonly object ThreadLock = new object();

        /// <summary>
        /// 要生成的电子书
        /// </summary>
        public Book Book { get; set; }

        /// <summary>
        /// 生成的文件的命名风格
        /// </summary>
        public BookNameStyle NameStyle { get; set; }

        /// <summary>
        /// 生成进度（0-100）发生改变
        /// </summary>
        public event Action<int> ProgressPercentChanged;

        /// <summary>
        /// 生成过程中的消息
        /// </summary>
        public event Action<string> BookAction;

        #endregion

        #region 方法

        /// <summary>
        /// 生成电子书
        /// </summary>
        /// <param name="errorInfo">错误信息</param>
        /// <returns>成功返回true</returns>
        public abstract bool MakeBook(out string errorInfo);

        /// <summary>
        /// 发送消息
        /// </summary>
        /// <param name="message">消息内容</param>
        /// <param name="isDetail">是否为详细信息</param>
        protected void SendAction(string message, bool isDetail)
        {
            if (BookAction != null)
                BookAction(message);
        }

        /// <summary>
        /// 报告进度
        /// </summary>
        protected void ShowProgressPercent(int percent)
        {
            if (ProgressPercentChanged != null)
                ProgressPercentChanged(percent);
        }

        /// <summary>
        /// 把字节保存到文件，目录不存在时创建
        /// </summary>
        protected static void SaveBytesToFile(string path, byte[] bytes)
        {
            string dir = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
                Directory.CreateDirectory(dir);
            File.WriteAllBytes(path, bytes);
        }

        /// <summary>
        /// 替换两个关键字之间的文字
        /// </summary>
        /// <returns>替换后的内容，找不到关键字时返回原内容</returns>
        protected static string ReplaceStringBetween2Keys(string content, string key1, string key2, string value)
        {
            int begin = content.IndexOf(key1, StringComparison.Ordinal);
            if (begin < 0) return content;
            begin += key1.Length;
            int end = content.IndexOf(key2, begin, StringComparison.Ordinal);
            if (end < 0) return content;
            return content.Substring(0, begin) + value + content.Substring(end);
        }

        /// <summary>
        /// 替换全部关键字
        /// </summary>
        /// <returns>是否找到了关键字</returns>
        protected static bool ReplaceKeyword(ref string content, string keyword, string value)
        {
            if (content.IndexOf(keyword, StringComparison.Ordinal) < 0)
                return false;
            content = content.Replace(keyword, value);
            return true;
        }

        #endregion
    }
}
