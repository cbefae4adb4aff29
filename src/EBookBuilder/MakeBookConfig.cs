using System;
using System.IO;
using System.Xml.Serialization;

namespace EBookBuilder
{
    /// <summary>
    /// 制作电子书的配置（保存在程序目录下的XML文件中）
    /// </summary>
    [Serializable]
    public class MakeBookConfig
    {
        #region 属性

        /// <summary>
        /// 电子书项目目录
        /// </summary>
        public string BookProjectDir { get; set; }
        /// <summary>
        /// 电子书输出目录
        /// </summary>
        public string BookOutputDir { get; set; }
        /// <summary>
        /// 临时文件目录
        /// </summary>
        public string TempFilesDir { get; set; }
        /// <summary>
        /// 最大线程数
        /// </summary>
        public int MaxThreadCount { get; set; }
        public bool MakeAPK { get; set; }
        public bool MakeEPUB { get; set; }
        public bool OutputCover { get; set; }
        public bool OutputCoverPreview { get; set; }
        /// <summary>
        /// 文件命名风格
        /// </summary>
        public BookNameStyle NameStyle { get; set; }

        #endregion

        /// <summary>
        /// 默认配置文件路径
        /// </summary>
        public static string DefaultConfigPath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MakeBookConfig.xml"); }
        }

        public MakeBookConfig()
        {
            string dir = Environment.CurrentDirectory;
            BookProjectDir = dir;
            BookOutputDir = Path.Combine(dir, "Output");
            TempFilesDir = Path.Combine(dir, "TempData");
            MaxThreadCount = 10;
            MakeAPK = true;
            MakeEPUB = true;
            OutputCover = true;
            OutputCoverPreview = true;
            NameStyle = BookNameStyle.BookName;
        }

        /// <summary>
        /// 读取保存的配置，没有时返回默认配置
        /// </summary>
        public static MakeBookConfig LoadConfig()
        {
            return ConfigFile.Load<MakeBookConfig>(DefaultConfigPath);
        }

        /// <summary>
        /// 保存配置
        /// </summary>
        /// <param name="config">配置</param>
        /// <param name="path">文件路径，为空时使用默认路径</param>
        public static void SaveConfig(MakeBookConfig config, string path)
        {
            ConfigFile.Save(config, string.IsNullOrEmpty(path) ? DefaultConfigPath : path);
        }
    }

    /// <summary>
    /// 配置文件的XML读写
    /// </summary>
    internal static class ConfigFile
    {
        internal static T Load<T>(string path) where T : new()
        {
            if (!File.Exists(path))
                return new T();
            try
            {
                using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    return (T)new XmlSerializer(typeof(T)).Deserialize(fs);
                }
            }
            catch
            {
                return new T();
            }
        }

        internal static void Save<T>(T config, string path)
        {
            using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                new XmlSerializer(typeof(T)).Serialize(fs, config);
            }
        }
    }
}
