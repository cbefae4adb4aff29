using System;
using System.Text;

namespace Com.PriveFen.Common
{
    /// <summary>
    /// 时间文字的精确程度
    /// </summary>
    public enum DateStringExactTo
    {
        精确到秒
    }

    /// <summary>
    /// 日期时间工具
    /// </summary>
    public static class DateTimeTool
    {
        /// <summary>
        /// 把毫秒数换算成时间文字，如“1小时2分3秒”、“25秒”
        /// </summary>
        /// <param name="milliseconds">毫秒数</param>
        /// <param name="exactTo">精确程度</param>
        public static string MillisecondsToDateString(long milliseconds, DateStringExactTo exactTo)
        {
            long seconds = milliseconds / 1000;
            long[] values = { seconds / 86400, seconds / 3600 % 24, seconds / 60 % 60, seconds % 60 };
            string[] units = { "天", "小时", "分", "秒" };

            StringBuilder text = new StringBuilder();
            for (int i = 0; i < values.Length; i++)
            {
                if (values[i] > 0)
                    text.Append(values[i]).Append(units[i]);
            }
            return text.Length == 0 ? "0秒" : text.ToString();
        }

        /// <summary>
        /// 把时间间隔换算成时间文字
        /// </summary>
        /// <param name="timeSpan">时间间隔</param>
        /// <param name="exactTo">精确程度</param>
        public static string TimeSpanToDateString(TimeSpan timeSpan, DateStringExactTo exactTo)
        {
            return MillisecondsToDateString((long)timeSpan.TotalMilliseconds, exactTo);
        }
    }
}
