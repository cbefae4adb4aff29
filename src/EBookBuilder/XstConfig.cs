using System;
using System.IO;

namespace EBookBuilder
{
    /// <summary>
    /// 小书童的程序配置（保存在程序目录下的XML文件中）
    /// </summary>
    [Serializable]
    public class XstConfig
    {
        /// <summary>
        /// 启动时自动检查更新
        /// </summary>
        public bool AutoCheckUpdateWhenRun { get; set; }
        /// <summary>
        /// 启动时自动加载广告
        /// </summary>
        public bool AutoLoadAdsWhenRun { get; set; }
        /// <summary>
        /// 调整图片尺寸的配置
        /// </summary>
        public ResizeImageConfig ResizeImageConfig { get; set; }

        private static string ConfigPath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "XstConfig.xml"); }
        }

        public XstConfig()
        {
            AutoCheckUpdateWhenRun = true;
            AutoLoadAdsWhenRun = false;
            ResizeImageConfig = new ResizeImageConfig();
        }

        /// <summary>
        /// 读取保存的配置，没有时返回默认配置
        /// </summary>
        public static XstConfig LoadConfig()
        {
            return ConfigFile.Load<XstConfig>(ConfigPath);
        }

        /// <summary>
        /// 保存配置
        /// </summary>
        public void Save()
        {
            ConfigFile.Save(this, ConfigPath);
        }
    }

    /// <summary>
    /// 调整图片尺寸的方式
    /// </summary>
    public enum ResizeImageType
    {
        ResizeWidth,
        ResizeHeight
    }

    /// <summary>
    /// 调整图片尺寸的配置
    /// </summary>
    [Serializable]
    public class ResizeImageConfig
    {
        public ResizeImageType ResizeType { get; set; }
        public int ResizeWidth { get; set; }
        public int ResizeHeight { get; set; }
        public bool KeepScale { get; set; }

        public ResizeImageConfig()
        {
            ResizeType = ResizeImageType.ResizeWidth;
            ResizeWidth = 490;
            ResizeHeight = 768;
            KeepScale = true;
        }
    }
}
