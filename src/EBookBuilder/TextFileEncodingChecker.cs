using System.Text;
using System.IO;

namespace EBookBuilder
{
    /// <summary>
    /// Guesses a text file's encoding from its first bytes. It looks for a BOM first, then runs a
    /// UTF-8 test, and otherwise falls back to the system default code page.
    /// </summary>
    public class TextFileEncodingChecker
    {
        /// <summary> 
        /// 给定文件的路径，读取文件的二进制数据，判断文件的编码类型 
        /// </summary> 
        /// <param name="filePath">文件路径</param> 
        /// <returns>文件的编码类型</returns> 
        public static Encoding GetType(string filePath)
        {
            using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            {
                Encoding tempResult = GetType(fs);
                fs.Close();

                return tempResult;
            }
        }
        /// <summary> 
        /// 通过给定的文件流，判断文件的编码类型 
        /// </summary> 
        /// <param name="fs">文件流</param> 
        /// <returns>文件的编码类型</returns> 
        public static Encoding GetType(FileStream fs)
        {
            BinaryReader r = new BinaryReader(fs,Encoding.Default);
            // Only the first 1000 bytes are examined. An empty file gives the default encoding.
            byte[] ss = r.ReadBytes((int)(fs.Length < 1000 ? fs.Length : 1000));
            if (ss.Length == 0)
                return Encoding.Default;
            // The BOMs checked all start with a byte of 0xEF or above. Any other such first byte
            // returns the default without a UTF-8 test.
            if (ss[0] >= 0xEF)
            {
                if (ss[0] == 0xEF && ss[1] == 0xBB && ss[2] == 0xBF)
                {
                    return Encoding.UTF8;
                }
                else if (ss[0] == 0xFE && ss[1] == 0xFF)
                {
                    return Encoding.BigEndianUnicode;
                }
                else if (ss[0] == 0xFF && ss[1] == 0xFE)
                {
                    return Encoding.Unicode;
                }
                else
                {
                    return Encoding.Default;
                }
            }
            else
            {
                return TextFileEncodingChecker.GetNoBomType(ss, ss.Length);
            }
        }
        /// <summary>
        /// Decided by the first non-ASCII byte alone. A three-byte UTF-8 sequence such as E4 B8 AD
        /// returns UTF8, while any other non-ASCII byte, including a two-byte UTF-8 lead, returns
        /// the default. All-ASCII input returns the default too.
        /// </summary>
        public static Encoding GetNoBomType(byte[] buf, int len)
        {
            int i = 0;
            byte cur;

            for (i = 0; i < len; i++)
            {
                cur = buf[i];
                if (cur < 128)
                {
                    /* ASCII */
                    continue;
                }
                else if ((cur & 0xF0) == 0xE0)
                {
                    /* 1110 XXXX */
                    i++; cur = buf[i];
                    if ((cur & 0xC0) == 0x80)
                    {
                        /* 10XX XXXX */
                        i++; cur = buf[i];
                        if ((cur & 0xC0) == 0x80)
                            return Encoding.UTF8;/*10XX XXXX */
                        return Encoding.Default;
                    }
                    return Encoding.Default;
                }
                else
                {
                    return Encoding.Default;
                }
            }

            /* Not UTF8 */
            return Encoding.Default;
        }
    }
}
