/*
 * Holds shared settings: the main content background colour, the application name and welcome
 * text, and URLs for the update file, a JDK download page and book search and download. The search
 * and download URLs carry a {0} slot for the book name or ID.
 */
using System.Drawing;

namespace 小书童.Common
{
    public class StaticConfigs
    {
        public static Color MainContentBackColor = Color.FromArgb(255, 242, 222);//主内容区域背景色
        public const string APP_NAME = "小书童";//软件名称
        /// <summary>
        /// Unlike the constants it is a writable static, empty until assigned at run time.
        /// </summary>
        public static string BookConfigFilePath = string.Empty;
        public const string FRM_MAIN_WelcomeInfo = "欢迎使用小书童！";

        public const string URL_UpdateFileUrl = @"http://api.ebookservice.example/EBookUpdate.xml";//升级文件URL

        /// <summary>
        /// Also writable and empty at start.
        /// </summary>
        public static string Ads_URL_FrmMain_Bottom = "";

        /// <summary>
        /// jdk6.0下载页面
        /// </summary>
        public const string URL_JDK_6_DownloadPage = "http://www.oracle.com/technetwork/java/javase/downloads/java-archive-downloads-javase6-419409.html";
        /// <summary>
        /// 根据书名，搜索匹配的书籍
        /// </summary>
        public const string URL_SmartMakeBook_SearchBook = @"http://api.ebookservice.example/webserver.aspx?key={0}";
        /// <summary>
        /// 根据书的ＩＤ下载书
        /// </summary>
        public const string URL_SmartMakeBook_DownloadBook = @"http://api.ebookservice.example/webserver.aspx?id={0}";
    }
}
