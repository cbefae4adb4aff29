/*
 * Reads version information for the main assembly from an XML document at RequestUrl, and can
 * write that kind of document for the running assembly through SoftInfo. GetLastVersionOnServer
 * expects a root element with AssemblyName, Version and DownloadUrl children and copies their text
 * into a new SoftInfo. OutputUpdateXml writes the file that the server side would publish.
 * RequestUrl must be set, through the constructor or the property, before querying the version.
 */
using System;
using System.Xml;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace 小书童.UpdateTool
{
    /// <summary>
    /// 升级服务
    /// </summary>
    public class UpdateService
    {


        /// <summary>
        /// 客户端还可以下载的主程序集的服务器端
        /// </summary>
        public string RequestUrl { get; set; }

        /// <summary>
        /// The same document is reused across calls, and each Load replaces its earlier content.
        /// </summary>
        private XmlDocument Document;



        public UpdateService() : this(string.Empty) { }



        public UpdateService(string requestUrl)
        {
            RequestUrl = requestUrl;
            Document = new XmlDocument();
        }



        /// <summary>
        /// 根据当前的主程序集 输出生成一个.xml文件
        /// </summary>
        /// <param name="filePath"></param>
        public static void OutputUpdateXml(string filePath)
        {
            //如果文件存在  删除该文件
            try
            {
                if (File.Exists(filePath)) File.Delete(filePath);
                // GetExecutingAssembly gives the assembly that contains this code.
                SoftInfo softInfo = new SoftInfo(Assembly.GetExecutingAssembly());
                softInfo.WriteXml(filePath);
            }
            catch (Exception ex)
            {
                //写日志
                Console.WriteLine(ex.Message);
                // 旧文件已删除，写入失败须告知调用者
                throw;
            }



        }



        /// <summary>
        /// 获得服务器端的主程序集的信息
        /// </summary>
        /// <remarks>客户端访问该方法的时候，先检查网址是否存在，如果存在 进行网络访问 获取软件信息</remarks>
        /// <returns></returns>
        public SoftInfo GetLastVersionOnServer()
        {

            SoftInfo info = new SoftInfo();
            if (!string.IsNullOrEmpty(RequestUrl))
            {
                //注意：XmlDocument的扩展数据源 可以是文件 可以是URL 可以是XML字符串
                using (XmlReader reader = XmlReader.Create(RequestUrl, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore }))
                {
                    Document.Load(reader);
                }
                XmlNode updateNode = Document.DocumentElement;

                // SelectSingleNode returns null for a missing child, so a document that lacks any
                // of the three elements fails with NullReferenceException when InnerText is read.
                XmlNode assemblyNameNode = updateNode.SelectSingleNode("AssemblyName");
                info.AssemblyName = assemblyNameNode.InnerText;

                XmlNode versionNode = updateNode.SelectSingleNode("Version");
                info.AssemblyVersion = new Version(versionNode.InnerText);



                XmlNode downloadUrlNode = updateNode.SelectSingleNode("DownloadUrl");
                info.DownLoadUrl = downloadUrlNode.InnerText;
            }
            else
            {
                throw new Exception("请先指定更新网址！");
            }
            return info;

        }


    }
}
