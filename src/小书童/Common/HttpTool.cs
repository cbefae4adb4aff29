/*
 * Fetches a URL's body as text or streams it into a local file, reporting failure through a bool
 * result and the shared LastErrorInfo string rather than by throwing. DownloadFile raises
 * OnDownloadProgressChanged with a percentage as bytes arrive. Neither method clears LastErrorInfo
 * on success, so read it only after a false return.
 */
using System;
using System.Net;
using System.IO;

namespace 小书童.Common
{
    public class HttpTool
    {

        /// <summary>
        /// Http请求Url返回ResponseText
        /// </summary>
        /// <param name="url">Url String</param>
        /// <param name="responseText">返回的请求结果输出</param>
        /// <returns>bool</returns>
        public bool RequestWeb(string url, out string responseText)
        {
            // Assigned first so the out parameter holds an empty string when the catch path
            // returns false.
            responseText = string.Empty;
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                using (StreamReader sr = new StreamReader(response.GetResponseStream()))
                {
                    string result = sr.ReadToEnd();
                    responseText = result;
                    return true;
                }
            }
            catch (Exception e)
            {
                // Only the message is kept here, unlike DownloadFile, which stores the full
                // exception text.
                LastErrorInfo = e.Message;
                return false;
            }

        }


        /// <summary>
        /// 下载播放地址文件
        /// </summary>
        /// <param name="URL">播放地址</param>
        /// <param name="filename">本地存储文件夹及文件名</param>
        public bool DownloadFile(string URL, string filename)
        {

            try
            {
                HttpWebRequest requset = (HttpWebRequest)WebRequest.Create(URL);
                // The response and both streams are closed even when a read or write throws.
                using (HttpWebResponse response = (HttpWebResponse)requset.GetResponse())
                {
                    long contentLength = response.ContentLength;

                    // Zero length counts as a missing resource, but an unknown length (-1) still
                    // downloads.
                    if (response.ContentLength != 0)
                    {
                        using (Stream sr = response.GetResponseStream())
                        //创建本地文件写入流
                        using (Stream sw = new FileStream(filename, FileMode.Create))
                        {
                            long currentByte = 0;
                            byte[] by = new byte[1024];


                            //从网络读取
                            int osize = sr.Read(by, 0, by.Length);
                            while (osize > 0)
                            {
                                // For contentLength 2048, the first 1024-byte chunk gives
                                // currentByte 1024 and a reported 50.
                                currentByte = osize + currentByte;
                                sw.Write(by, 0, osize);
                                osize = sr.Read(by, 0, by.Length);
                                // Without a length (-1) no percentage can be given.
                                if (OnDownloadProgressChanged != null && contentLength > 0)
                                {
                                    // Progress is raised after the next read, so the last chunk's
                                    // report of 100 comes just before the loop sees 0 and ends.
                                    OnDownloadProgressChanged((int)(100 * currentByte / contentLength));
                                }
                            }
                        }

                        return true;

                    }
                    else
                    {
                        LastErrorInfo = "网络资源不存在";
                        return false;
                    }
                }
            }
            catch (Exception EE)
            {
                LastErrorInfo = "下载文件失败！" + EE.ToString();
                return false;
            }

        }
        public event Action<int> OnDownloadProgressChanged;
        string lastErrorInfo;
        public string LastErrorInfo { get => lastErrorInfo; set => lastErrorInfo = value; }
    }
}
