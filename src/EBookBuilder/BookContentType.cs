namespace EBookBuilder
{
    /// <summary>
    /// 电子书内容类型
    /// </summary>
    public enum BookContentType
    {
        /// <summary>
        /// 文字电子书
        /// </summary>
        Text,
        /// <summary>
        /// 图片电子书
        /// </summary>
        Image
    }
}
