namespace Com.PriveFen.Common
{
    /// <summary>
    /// 文件工具
    /// </summary>
    public static class FileTool
    {
        /// <summary>
        /// 把字节数换算成简短的大小文字，如“512B”、“1.5K”、“3.2M”、“1.1G”
        /// </summary>
        /// <param name="bytes">字节数</param>
        public static string CountSize(long bytes)
        {
            const double K = 1024d;
            if (bytes < K) return string.Format("{0}B", bytes);
            if (bytes < K * K) return (bytes / K).ToString("0.#") + "K";
            if (bytes < K * K * K) return (bytes / K / K).ToString("0.#") + "M";
            return (bytes / K / K / K).ToString("0.#") + "G";
        }
    }
}
