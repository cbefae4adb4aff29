/*
 * Describes an assembly's name, version and download URL. It is built from a loaded Assembly,
 * which leaves the URL null, or from an XML document whose root has AssemblyName, Version and
 * DownloadUrl children. WriteXml saves those three elements under an EBook root, in the layout the
 * XmlDocument constructor reads. Equality looks only at the version text.
 */
using System;
using System.Reflection;
using System.Xml;

namespace 小书童.UpdateTool
{
    /// <summary>
    /// 支持资源更新软件的名称和版本类
    /// </summary>
    public class SoftInfo : IEquatable<SoftInfo>
    {
        //程序集的名称
        private string _AssemblyName;

        public string AssemblyName
        {
            get { return _AssemblyName; }
            set { _AssemblyName = value; }
        }

        //程序集的版本
        private Version _AssemblyVersion;

        public Version AssemblyVersion
        {
            get { return _AssemblyVersion; }
            set { _AssemblyVersion = value; }
        }

        //程序集的下载地址

        private string _DownLoadUrl;

        public string DownLoadUrl
        {
            get { return _DownLoadUrl; }
            set { _DownLoadUrl = value; }
        }

        public SoftInfo() { }
        //根据Assembly对象创建SoftInfo对象

        public SoftInfo(Assembly _assembly)
        {
            // Name and version both come from the assembly's identity; DownLoadUrl is left null.
            AssemblyName = _assembly.GetName().Name;
            AssemblyVersion = _assembly.GetName().Version;
        }

        /// <summary>
        /// 从xml文件加载
        /// </summary>
        /// <param name="doc"></param>
        public SoftInfo(XmlDocument doc)
        {
            //选择节点
            XmlNode rootNode = doc.DocumentElement;
            // The root element is taken even after an XML declaration or a comment; a missing
            // element makes the InnerText read below throw NullReferenceException.
            XmlNode AssemblyNameNode = rootNode.SelectSingleNode("AssemblyName");
            AssemblyName = AssemblyNameNode.InnerText;
            XmlNode VersionNode = rootNode.SelectSingleNode("Version");
            // A missing Version node or unparsable text such as "1.x" is swallowed, leaving
            // AssemblyVersion null while name and URL are still read.
            try
            {
                AssemblyVersion = new Version(VersionNode.InnerText);
            }
            catch { }

            XmlNode DownloadUrlNode = rootNode.SelectSingleNode("DownloadUrl");
            DownLoadUrl = DownloadUrlNode.InnerText;
        }

        public void WriteXml(string xmlPath)
        {
            //生成xml文件
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<EBook></EBook>");
            // The loaded string has no declaration, so the first child node is the EBook element
            // itself.
            XmlNode rootNode = doc.ChildNodes[0];

            XmlNode AssemblyName = doc.CreateNode(XmlNodeType.Element, "AssemblyName", string.Empty);
            AssemblyName.InnerText = this.AssemblyName;

            XmlNode Version = doc.CreateNode(XmlNodeType.Element, "Version", string.Empty);
            // A null AssemblyVersion, as left by a bad Version node on load, makes this ToString
            // call throw before anything is saved.
            Version.InnerText = this.AssemblyVersion.ToString();

            XmlNode DownloadUrl = doc.CreateNode(XmlNodeType.Element, "DownloadUrl", string.Empty);
            DownloadUrl.InnerText = this.DownLoadUrl;

            rootNode.AppendChild(AssemblyName);
            rootNode.AppendChild(Version);
            rootNode.AppendChild(DownloadUrl);

            // Writes the whole document to the path, replacing any existing file there.
            doc.Save(xmlPath);
        }


        #region IEquatable<SoftInfo> 成员

        public bool Equals(SoftInfo other)
        {
            //注：程序集的名称相等才比较的
            if (this.AssemblyVersion.ToString() != other.AssemblyVersion.ToString())
            {
                return false;
            }
            return true;
        }

        #endregion
    }
}
