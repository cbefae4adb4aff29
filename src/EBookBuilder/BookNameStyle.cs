namespace EBookBuilder
{
    /// <summary>
    /// 生成的电子书文件的命名风格（顺序与批量制作窗口的下拉框一致）
    /// </summary>
    public enum BookNameStyle
    {
        /// <summary>
        /// 书名
        /// </summary>
        BookName,
        /// <summary>
        /// 编号
        /// </summary>
        BookID,
        /// <summary>
        /// 书名+编号
        /// </summary>
        BookName_BookID,
        /// <summary>
        /// 编号+书名
        /// </summary>
        BookID_BookName
    }
}
