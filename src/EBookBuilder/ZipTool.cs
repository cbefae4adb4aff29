using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace EBookBuilder
{
    /// <summary>
    /// 压缩工具
    /// </summary>
    public static class ZipTool
    {
        /// <summary>
        /// 把zip文件解压到指定目录：每个文件先写到旁边的临时文件再换上去，
        /// 正在读旧文件的程序（如另一本书签名时的java）不会读到写了一半的文件
        /// </summary>
        public static void UnZip(string zipPath, string folder)
        {
            using (ZipFile zip = new ZipFile(zipPath))
                foreach (ZipEntry entry in zip)
                {
                    string path = Path.Combine(folder, entry.Name);
                    Directory.CreateDirectory(entry.IsDirectory ? path : Path.GetDirectoryName(path));
                    if (entry.IsDirectory) continue;
                    string temp = path + ".tmp";
                    using (Stream input = zip.GetInputStream(entry))
                    using (FileStream output = File.Create(temp))
                        input.CopyTo(output);
                    if (File.Exists(path)) File.Replace(temp, path, null);
                    else File.Move(temp, path);
                }
        }

        /// <summary>
        /// 把内存中的zip数据解压到指定目录
        /// </summary>
        public static void UnZipZipBytes(this byte[] zip, string folder)
        {
            using (MemoryStream ms = new MemoryStream(zip))
            {
                new FastZip().ExtractZip(ms, folder, FastZip.Overwrite.Always, null, null, null, false, false);
            }
        }

        /// <summary>
        /// 把目录打包为EPUB文件：mimetype作为第一项且不压缩，其余文件压缩
        /// </summary>
        /// <param name="folder">电子书文件所在目录</param>
        /// <param name="epubPath">EPUB文件路径</param>
        public static void ZipEpub(string folder, string epubPath)
        {
            using (ZipOutputStream zip = new ZipOutputStream(File.Create(epubPath)))
            {
                byte[] mimetype = File.ReadAllBytes(Path.Combine(folder, "mimetype"));
                ZipEntry entry = new ZipEntry("mimetype") { CompressionMethod = CompressionMethod.Stored, Size = mimetype.Length };
                ICSharpCode.SharpZipLib.Checksum.Crc32 crc = new ICSharpCode.SharpZipLib.Checksum.Crc32();
                crc.Update(mimetype);
                entry.Crc = crc.Value;
                zip.PutNextEntry(entry);
                zip.Write(mimetype, 0, mimetype.Length);

                string root = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                foreach (string file in Directory.GetFiles(folder, "*", SearchOption.AllDirectories))
                {
                    string name = Path.GetFullPath(file).Substring(root.Length).Replace(Path.DirectorySeparatorChar, '/');
                    if (name == "mimetype") continue;
                    zip.PutNextEntry(new ZipEntry(name));
                    byte[] bytes = File.ReadAllBytes(file);
                    zip.Write(bytes, 0, bytes.Length);
                }
            }
        }
    }
}
