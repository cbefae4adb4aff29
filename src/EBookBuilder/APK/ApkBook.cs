using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using EBookBuilder.EBookResources;

namespace EBookBuilder.APK
{
    /// <summary>
    /// Builds a signed Android package for one Book. It unpacks a template, writes the book's
    /// content, names and images into it, packs it with apktool and signs it with signapk. Both
    /// tools run through the command line, so Java must be installed.
    /// </summary>
    public class ApkBook : BookOperater, IDisposable
    {
        #region Private Properties
        /// <summary>
        /// Includes the book's GUID so builds of different books never share an unpacked template.
        /// The tool and zip folders below have no such suffix and are shared.
        /// </summary>
        private string TempDir_APK_Model
        {
            get { return Path.Combine(Book.TempDir, "APK_MODEL_" + Book.BookGUID); }
        }
        private string TempDir_APK_Tool
        {
            get { return Path.Combine(Book.TempDir, "APK_Tool"); }
        }
        private string TempDir_APK_SignTool
        {
            get { return Path.Combine(Book.TempDir, "APK_SignTool"); }
        }
        private string TempDir_APK_Zips
        {
            get { return Path.Combine(Book.TempDir, "APK_Zips"); }
        }
        /// <summary>
        /// This build's unsigned and signed packages in the shared zips folder, named by the book's
        /// GUID; Step4 and Step5 write them and Step6 removes what is left.
        /// </summary>
        private string UnsignedApkPath
        {
            get { return Path.Combine(TempDir_APK_Zips, this.Book.BookGUID + ".apk"); }
        }
        private string SignedTempApkPath
        {
            get { return Path.Combine(TempDir_APK_Zips, this.Book.BookGUID + "_signed.apk"); }
        }
        #endregion

        #region Constructors

        public ApkBook() : this(null) { }
        public ApkBook(Book book)
        {
            this.Book = book;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns false with errorInfo set only when no Book is given. A failure in any step is
        /// reported through SendAction instead, and the method then returns false with errorInfo
        /// left empty. Temporary files are removed on both paths.
        /// </summary>
        public override bool MakeBook(out string errorInfo)
        {
            errorInfo = string.Empty;

            if (Book == null)
            {
                errorInfo = "尚未指定电子书对象“Book”！";
                return false;
            }

            SendAction(string.Format("开始生成电子书《{0}》...", Book.BookName), false);
            ShowProgressPercent(0);

            try
            {
                Step1_OutputAPKModelFiles();
                ShowProgressPercent(20);

                Step2_OutputApkTool();
                ShowProgressPercent(40);

                // Any other content type gets no content step.
                if (Book.ContentType == BookContentType.Text)
                {
                    Step3_MakeAndReplaceTextBookContent();
                }
                else if (Book.ContentType == BookContentType.Image)
                {
                    Step3_MakeAndReplaceImageBookContent();
                }
                ShowProgressPercent(60);

                string unsignedApkPath = Step4_MakeUnsignedApkPackage();
                // The command's output is only logged, so the existence of the package file is the
                // only test that packing worked.
                if (!File.Exists(unsignedApkPath))
                    throw new Exception("打包UNSigned APK文件失败！");
                ShowProgressPercent(80);


                string apkPath = Step5_ExecuteSigned(unsignedApkPath);
                if (!File.Exists(apkPath))
                    throw new Exception("为APK文件签名失败！");
                ShowProgressPercent(100);


                SendAction("成功生成电子书！ " + Path.GetFileName(apkPath), false);

            }
            catch (Exception ex)
            {
                SendAction("生成电子书失败！原因是： " + ex.Message, false);
                return false;
            }
            finally
            {
                // Runs after success and failure alike, so a failed build does not leave its
                // template behind.
                Step6_ClearTempFiles();
            }

            return true;
        }

        #endregion

        #region Private Methods


        /// <summary>
        /// Picks the template by content type and, for image books, by ImageBookType. An image type
        /// outside these three cases unpacks nothing.
        /// </summary>
        private void Step1_OutputAPKModelFiles()
        {
            if (Book.ContentType == BookContentType.Text)
                EBookResourceManager.GetBytes("APK_MODEL").UnZipZipBytes(TempDir_APK_Model);
            if (Book.ContentType == BookContentType.Image)
            {
                switch (Book.ImageBookType)
                {
                    case ImageBookType.漫画:
                        EBookResourceManager.GetBytes("APK_ImageBook_MODEL_ManHua").UnZipZipBytes(TempDir_APK_Model);
                        break;
                    case ImageBookType.照片:
                        EBookResourceManager.GetBytes("APK_ImageBook_MODEL_ZhaoPian").UnZipZipBytes(TempDir_APK_Model);
                        break;
                    case ImageBookType.杂志:
                        EBookResourceManager.GetBytes("APK_ImageBook_MODEL_ZaZhi").UnZipZipBytes(TempDir_APK_Model);
                        break;
                }
            }
        }
        /// <summary>
        /// The lock keeps concurrent builds from writing the shared tool folder at once. The zip is
        /// rewritten and unpacked only when it is missing or its size differs from the embedded
        /// resource. Equal size counts as unchanged, and the folder unpacked earlier is reused.
        /// </summary>
        private void Step2_OutputApkTool()
        {
            lock (ThreadLock)
            {
                string filePath = Path.Combine(TempDir_APK_Zips, "APK_Tool.zip");

                if (!File.Exists(filePath) || (new FileInfo(filePath).Length - EBookResourceManager.GetBytes("ApkTool").Length) != 0)
                {
                    SaveBytesToFile(filePath, EBookResourceManager.GetBytes("ApkTool"));
                    ZipTool.UnZip(filePath, TempDir_APK_Tool);
                }
                else
                    SendAction("文件已存在，跳过输出：" + filePath, true);
            }
        }
        private void Step3_MakeAndReplaceTextBookContent()
        {
            string bookContentFilePath = Path.Combine(TempDir_APK_Model, @"assets\book_content.txt");
            string chapterInfoPath = Path.Combine(TempDir_APK_Model, @"assets\chapterInfo.xml");

            // Every .txt under assets is deleted first because the content is written with
            // AppendAllText, which would otherwise add to the template's own text file.
            string[] txtFilePaths = Directory.GetFiles(Path.GetDirectoryName(bookContentFilePath), "*.txt", SearchOption.AllDirectories);
            foreach (string path in txtFilePaths)
                File.Delete(path);
            if (File.Exists(chapterInfoPath))
                File.Delete(chapterInfoPath);

            string chapterInfoContent = string.Empty;

            // begin and end are running GBK byte offsets, and num is the running character count
            // including the current chapter. Example: chapters "你好啊" (6 GBK bytes) and "ab" give
            // begin 0, end 6, num 3, then begin 6, end 8, num 5.
            int begin = 0;
            int wordCount = 0;
            foreach (Chapter ch in Book.ChapterList)
            {
                string content = ChapterTool.HtmlFilter(ch.Content);
                int byteLen = Encoding.GetEncoding("GBK").GetByteCount(content);

                File.AppendAllText(bookContentFilePath, content, Encoding.UTF8);

                // id is the 1-based position of the chapter, and word_count is its character count
                // after HTML filtering.
                chapterInfoContent +=
                    string.Format(
                    "\r\n\t<chapter id=\"{0}\" word_count=\"{1}\">" +
                    "\r\n\t<bookid>{2}</bookid>" +
                    "\r\n\t<bookname>{3}</bookname>" +
                    "\r\n\t<author>{4}</author>" +
                    "\r\n\t<title>{5}</title>" +
                    "\r\n\t<num>{6}</num>" +
                    "\r\n\t<begin>{7}</begin>" +
                    "\r\n\t<end>{8}</end>" +
                    "\r\n</chapter>",
                    Book.ChapterList.IndexOf(ch) + 1,
                    content.Length,
                    Book.BookIdInWebSite,
                    Book.BookName,
                    Book.Author,
                    ch.Title,
                    wordCount + content.Length,
                    begin,
                    begin + byteLen);


                wordCount += content.Length;
                begin += byteLen;
            }
            chapterInfoContent = string.Format("<?xml version=\"1.0\" encoding=\"UTF-8\"?>\r\n<book>{0}\r\n</book>", chapterInfoContent);

            File.AppendAllText(chapterInfoPath, chapterInfoContent, Encoding.UTF8);


            string manifestXmlPath = Path.Combine(TempDir_APK_Model, "AndroidManifest.xml");

            // The file is read before it is deleted and rewritten with the new package name.
            string manifestXmlContent = File.ReadAllText(manifestXmlPath, Encoding.UTF8);

            if (File.Exists(manifestXmlPath))
                File.Delete(manifestXmlPath);

            // The suffix is the site id when it is positive, else the GUID, so each book installs
            // as its own app. For id 123 the digits are appended with no separator.
            manifestXmlContent = manifestXmlContent.Replace("package=\"com.jalvovex.read\"", string.Format("package=\"com.jalvovex.read{0}\"", Book.BookIdInWebSite > 0 ? Book.BookIdInWebSite.ToString() : Book.BookGUID));

            File.WriteAllText(manifestXmlPath, manifestXmlContent, Encoding.UTF8);

            string stringXmlPath = Path.Combine(TempDir_APK_Model, @"res\values\strings.xml");

            string stringXmlContent = File.ReadAllText(stringXmlPath, Encoding.UTF8);

            if (File.Exists(stringXmlPath))
                File.Delete(stringXmlPath);

            // app_name is replaced with the book name, which gives the app its displayed title.
            stringXmlContent = ReplaceStringBetween2Keys(stringXmlContent, "<string name=\"app_name\">", "</string>", Book.BookName);

            File.WriteAllText(stringXmlPath, stringXmlContent, Encoding.UTF8);


            string pngFilePath = Path.Combine(TempDir_APK_Model, @"res\drawable-hdpi\bookfengmian.jpg");
            if (File.Exists(pngFilePath))
                File.Delete(pngFilePath);
            ImageTool.SaveImageToFile(this.Book.CoverImage, pngFilePath, System.Drawing.Imaging.ImageFormat.Jpeg);



            string bookiconFilePath = Path.Combine(TempDir_APK_Model, @"res\drawable-hdpi\bookicon.jpg");
            if (File.Exists(bookiconFilePath))
                File.Delete(bookiconFilePath);
            // The icon is the cover scaled to 120 by 120 pixels.
            ImageTool.SaveImageToFile(
                ImageTool.ResizeImage(this.Book.CoverImage, new Size(120, 120)),
                bookiconFilePath, System.Drawing.Imaging.ImageFormat.Jpeg);
        }
        /// <summary>
        /// Replaces the whole assets folder. Chapter i is written as assets\1\{i+1}.jpg, one image
        /// per chapter.
        /// </summary>
        private void Step3_MakeAndReplaceImageBookContent()
        {
            string assetsPath = Path.Combine(TempDir_APK_Model, @"assets");
            if (Directory.Exists(assetsPath))
                Directory.Delete(assetsPath, true);

            assetsPath = Path.Combine(assetsPath, "1");
            Directory.CreateDirectory(assetsPath);

            for (int i = 0; i < Book.ChapterList.Count; i++)
            {
                #region 输出章节图片
                Chapter ch = Book.ChapterList[i];

                string filePath = Path.Combine(assetsPath, string.Format("{0}.jpg", i + 1));

                // A chapter without images is skipped but its number is still used, so the file
                // names then have a gap.
                if (ch.ImageList.Count == 0)
                    continue;


                Image outputImage = null;
                int defaultWidth = 0;

                // Several images are merged into one, so each chapter stays a single jpg.
                if (ch.ImageList.Count == 1)
                {
                    outputImage = ImageTool.ResizeImage(ch.ImageList[0], defaultWidth, true);
                }
                else
                {
                    outputImage = ImageTool.MergerImage(ch.ImageList, defaultWidth);
                }

                ImageTool.SaveImageToFile(outputImage, filePath, System.Drawing.Imaging.ImageFormat.Jpeg);
                #endregion
            }


            #region 替换manifest文件
            string manifestFilePath = Path.Combine(TempDir_APK_Model, "AndroidManifest.xml");
            string manifestFileContent = File.ReadAllText(manifestFilePath, Encoding.UTF8);
            if (File.Exists(manifestFilePath))
                File.Delete(manifestFilePath);
            // Here the suffix follows an underscore, so id 123 gives read_123. The layouts below
            // must get the same name.
            manifestFileContent = manifestFileContent.Replace("package=\"com.cartoon.read\"", string.Format("package=\"com.cartoon.read_{0}\"", Book.BookIdInWebSite > 0 ? Book.BookIdInWebSite.ToString() : Book.BookGUID));
            File.WriteAllText(manifestFilePath, manifestFileContent, Encoding.UTF8);
            #endregion

            #region 替换layout文件
            string layoutFileFolder = Path.Combine(TempDir_APK_Model, @"res\layout");
            string layoutLandFileFolder = Path.Combine(TempDir_APK_Model, @"res\layout-land");

            List<string> layoutFilePaths = new List<string>();
            layoutFilePaths.AddRange(Directory.GetFiles(layoutFileFolder, "*.xml", SearchOption.TopDirectoryOnly));
            layoutFilePaths.AddRange(Directory.GetFiles(layoutLandFileFolder, "*.xml", SearchOption.TopDirectoryOnly));

            // A layout is rewritten only when a placeholder or the package name was found in it,
            // and other files stay untouched. Both the portrait and the landscape folders are
            // covered.
            foreach (string layoutFilePath in layoutFilePaths)
            {
                string layoutFileContent = File.ReadAllText(layoutFilePath);

                bool replaced = false;

                if (ReplaceKeyword(ref layoutFileContent, "XSTBOOKNAME", this.Book.BookName))
                    replaced = true;

                if (ReplaceKeyword(ref layoutFileContent, "XSTAUTHOR", this.Book.Author))
                    replaced = true;

                if (ReplaceKeyword(ref layoutFileContent, "com.cartoon.read", string.Format("com.cartoon.read_{0}", Book.BookIdInWebSite > 0 ? Book.BookIdInWebSite.ToString() : Book.BookGUID)))
                    replaced = true;

                if (replaced)
                {
                    if (File.Exists(layoutFilePath))
                        File.Delete(layoutFilePath);
                    File.WriteAllText(layoutFilePath, layoutFileContent, Encoding.UTF8);
                }
            }
            #endregion

            #region 替换strings文件
            string stringsFilePath = Path.Combine(TempDir_APK_Model, @"res\values\strings.xml");
            string stringsFileContent = File.ReadAllText(stringsFilePath, Encoding.UTF8);
            if (File.Exists(stringsFilePath))
                File.Delete(stringsFilePath);
            ReplaceKeyword(ref stringsFileContent, "XSTBOOKNAME", this.Book.BookName);
            ReplaceKeyword(ref stringsFileContent, "XSTAUTHOR", this.Book.Author);
            File.WriteAllText(stringsFilePath, stringsFileContent, Encoding.UTF8);
            #endregion

            #region 替换封面、动图文件
            // The cover fills three template images. ten.png is written in PNG format to match its
            // extension.
            string coverFilePath = Path.Combine(TempDir_APK_Model, @"res\drawable-hdpi\manhua.jpg");
            string gifFilePath = Path.Combine(TempDir_APK_Model, @"res\drawable-hdpi\ten.png");
            string catalogFilePath = Path.Combine(TempDir_APK_Model, @"res\drawable-hdpi\ceshi.jpg");

            if (File.Exists(coverFilePath))
                File.Delete(coverFilePath);
            if (File.Exists(gifFilePath))
                File.Delete(gifFilePath);
            if (File.Exists(catalogFilePath))
                File.Delete(catalogFilePath);

            ImageTool.SaveImageToFile(this.Book.CoverImage, coverFilePath, System.Drawing.Imaging.ImageFormat.Jpeg);
            ImageTool.SaveImageToFile(this.Book.CoverImage, gifFilePath, System.Drawing.Imaging.ImageFormat.Png);
            ImageTool.SaveImageToFile(this.Book.CoverImage, catalogFilePath, System.Drawing.Imaging.ImageFormat.Jpeg);
            #endregion


            #region 替换快速阅读小图标文件
            string bookiconFilePath = Path.Combine(TempDir_APK_Model, @"res\drawable-hdpi\hz.jpg");
            if (File.Exists(bookiconFilePath))
                File.Delete(bookiconFilePath);
            ImageTool.SaveImageToFile(
                ImageTool.ResizeImage(this.Book.CoverImage, new Size(120, 120)),
                bookiconFilePath, System.Drawing.Imaging.ImageFormat.Jpeg);
            #endregion
        }
        /// <summary>
        /// Packs the filled template with apktool into a GUID-named file in the shared zips folder.
        /// It returns that path whether or not packing succeeded.
        /// </summary>
        private string Step4_MakeUnsignedApkPackage()
        {
            string unsignedApkPath = UnsignedApkPath;

            if (File.Exists(unsignedApkPath))
                File.Delete(unsignedApkPath);

            // The first two characters are the drive, e.g. "C:". cmd's cd does not switch drives,
            // so the command changes drive first. This assumes TempDir starts with a drive letter.
            string tempDir_drive = TempDir_APK_Tool.Substring(0, 2);
            string jumpTo_TempDir_APK_Tool = "cd " + TempDir_APK_Tool;
            string commond = string.Format("apktool.bat b \"{0}\" \"{1}\"", TempDir_APK_Model, unsignedApkPath);

            string cmdOutput = CmdTool.RunCommand(tempDir_drive, jumpTo_TempDir_APK_Tool, commond);
            SendAction(cmdOutput, true);

            return unsignedApkPath;
        }
        /// <summary>
        /// Signs into a temporary file, then moves it to the output folder under the name chosen by
        /// NameStyle. If signing writes nothing, the returned path does not exist and MakeBook
        /// reports the failure.
        /// </summary>
        private string Step5_ExecuteSigned(string unsignedApkPath)
        {
            try
            {
                string apkPath = string.Format("{0}\\{1}.apk", this.Book.BookFileOutputDir, this.Book.GetBookFileNameWithNameStyle(NameStyle));

                // File.Move fails when the target exists, so an earlier output of the same name is
                // removed first.
                if (File.Exists(apkPath))
                    File.Delete(apkPath);

                #region 解压APK_SignTool
                lock (ThreadLock)
                {
                    string filePath = Path.Combine(TempDir_APK_Zips, "APK_SignTool.zip");

                    if (!File.Exists(filePath) || (new FileInfo(filePath).Length - EBookResourceManager.GetBytes("APK_SignTool").Length) != 0)
                    {
                        SaveBytesToFile(filePath, EBookResourceManager.GetBytes("APK_SignTool"));
                    }
                    else
                        SendAction("文件已存在，跳过输出：" + filePath, true);

                    // Unlike the apktool folder, the sign tool is unpacked on every build.
                    ZipTool.UnZip(filePath, TempDir_APK_SignTool);
                }
                #endregion

                string saveDirPath = Path.GetDirectoryName(apkPath);
                if (!Directory.Exists(saveDirPath))
                    Directory.CreateDirectory(saveDirPath);


                string tempDir_drive = TempDir_APK_SignTool.Substring(0, 2);
                string jumpTo_TempDir_APK_SignTool = "cd " + TempDir_APK_SignTool;

                string signedTempApkPath = SignedTempApkPath;
                if (File.Exists(signedTempApkPath))
                    File.Delete(signedTempApkPath);

                string commond = "java -jar signapk.jar testkey.x509.pem testkey.pk8 \"{0}\" \"{1}\"";
                commond = string.Format(commond, unsignedApkPath, signedTempApkPath);

                string cmdOutput = CmdTool.RunCommand(tempDir_drive, jumpTo_TempDir_APK_SignTool, commond);
                SendAction(cmdOutput, true);

                if (File.Exists(signedTempApkPath))
                    File.Move(signedTempApkPath, apkPath);

                return apkPath;
            }
            catch (Exception ex)
            {
                // Only the message of the inner exception is kept.
                throw new Exception(string.Format("为APK签名失败！原因是：{0}", ex.Message));
            }
        }
        /// <summary>
        /// Errors here are logged, not thrown, so cleanup never turns a finished build into a
        /// failure. The tool folders and the shared zips folder are kept, which lets later builds
        /// skip unpacking apktool; only this build's own packages are removed from the zips folder.
        /// </summary>
        private void Step6_ClearTempFiles()
        {
            try
            {
                Directory.Delete(TempDir_APK_Model, true);
                File.Delete(UnsignedApkPath);
                File.Delete(SignedTempApkPath);
            }
            catch (Exception ex)
            {
                SendAction(string.Format("清理垃圾文件出错！{0}", ex.Message), true);
            }
        }

        /// <summary>
        /// Holds no resources of its own and only forces garbage collection.
        /// </summary>
        public void Dispose()
        {
            GC.Collect();
            GC.Collect(1);
        }

        #endregion
    }
}
