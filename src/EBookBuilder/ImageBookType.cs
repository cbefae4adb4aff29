namespace EBookBuilder
{
    /// <summary>
    /// 图片电子书的种类
    /// </summary>
    public enum ImageBookType
    {
        漫画,
        杂志,
        照片
    }
}
