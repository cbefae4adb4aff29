using System;
using System.IO;

namespace EBookBuilder.EBookResources
{
    /// <summary>
    /// 读取嵌入在本程序集中的资源
    /// </summary>
    public static class EBookResourceManager
    {
        /// <summary>
        /// 取得指定名称的嵌入资源的字节
        /// </summary>
        /// <param name="name">资源名称</param>
        public static byte[] GetBytes(string name)
        {
            using (Stream stream = typeof(EBookResourceManager).Assembly.GetManifestResourceStream(name))
            {
                if (stream == null)
                    throw new Exception(string.Format("找不到资源“{0}”！", name));
                using (MemoryStream ms = new MemoryStream())
                {
                    stream.CopyTo(ms);
                    return ms.ToArray();
                }
            }
        }
    }
}
