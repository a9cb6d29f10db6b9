/*
 * Looks up phone details for an IMEI, keeping a serialized ImeiInfo on disk for each IMEI and
 * refreshing it from the network on a background thread. The constructor builds the folder and
 * file paths and loads any cached ImeiInfo. BeginGetImeiInfo captures the caller's
 * SynchronizationContext and starts a thread running GetImeiInfo, which queries the configured
 * server, falls back to scraping an external analysis page, saves what it finds and uploads
 * scraped details. The getFinish event then delivers the result, which may be null, through the
 * captured context when there is one.
 */
using System;
using System.Text;
using System.IO;
using System.Collections;
using System.Net;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using WindowsComputer;


namespace SolvaVel.UILibrary.PhoneInfo
{
    /// <summary>
    /// 查询Imei信息管理类
    /// </summary>
    public class ImeiManage
    {
        private string imeiNo; //Imei号码
        private string serverUrl;//服务器Url
        private string folder;//本地文件夹
        private string fileName;//本地文件
        /// <summary>
        /// The constructor loads this from the cache file and GetImeiInfo replaces it; it is what
        /// the getFinish event delivers.
        /// </summary>
        private ImeiInfo objImeiInfo;//ImeiInfo类型
        private SynchronizationContext syncContext;//调用线程的同步上下文

        /// <summary>
        /// Imei获取完的事件
        /// </summary>
        /// <param name="imeiInfo"></param>
        public delegate void ImeiGetFinishedHandler(ImeiInfo imeiInfo);
        /// <summary>
        /// This is the backing delegate for getFinish; the add and remove accessors are
        /// MethodImplOptions.Synchronized, so subscribing and unsubscribing lock on this instance.
        /// </summary>
        private ImeiGetFinishedHandler getFinishHandler;//声明Imei获取完的事件
        public event ImeiGetFinishedHandler getFinish
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { getFinishHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { getFinishHandler -= value; }
        }

        /// <summary>
        /// 获取本地Imei信息类
        /// </summary>
        /// <param name="strImei"></param>
        /// <returns></returns>
        public static ImeiInfo GetLocalImageInfo(string strImei)
        {
            ImeiInfo objImeiInfo = null;
            string fileName = string.Empty;
            // The cache file is named after the first six characters of the IMEI, so
            // "123456789012345" gives "123456"; an IMEI of six characters or fewer uses the fixed
            // name "460000". The constructor applies the same rule.
            if (strImei.Length > 6)
            {
                fileName = strImei.Substring(0, 6);
            }
            else
            {
                fileName = "460000";
            }
            // ComputerFolder.Imei is concatenated directly with the IMEI folder and the file name;
            // the method returns null when no cache file exists.
            string fileNamePath =ComputerFolder.Imei+strImei+"\\"+fileName;
            if (File.Exists(fileNamePath))
            {
                objImeiInfo = new SerializeManage().Deserialize<ImeiInfo>(fileNamePath);
            }
            return objImeiInfo;
        }

        /// <summary>
        /// 获取本地Imei信息类
        /// </summary>
        /// <param name="strImei"></param>
        /// <returns></returns>
        public ImeiManage(string path,string imeiNo,string serverUrl)
        {
            // Trailing backslashes are trimmed so that the "{0}\{1}" format below does not produce
            // a doubled separator.
            path = path.TrimEnd(new char[] { '\\' });

            string fileName = string.Empty;

            if (imeiNo.Length > 6)
            {
                fileName = imeiNo.Substring(0, 6);
            }
            else
            {
                fileName = "460000";
            }
            this.folder = string.Format("{0}\\{1}", path,imeiNo);
            this.fileName = string.Format("{0}\\{1}", folder, fileName);
            this.imeiNo = imeiNo;
            this.serverUrl = serverUrl;

            // A missing cache file leaves objImeiInfo null; GetImeiInfo checks the file again and
            // takes its no-cache branch in that case.
            if (File.Exists(this.fileName))
            {
                this.objImeiInfo = new SerializeManage().Deserialize<ImeiInfo>(this.fileName);
            }
            else
            {
                this.objImeiInfo = null;
            }
        }

        /// <summary>
        /// 启用线程获取Imei信息
        /// </summary>
        public void BeginGetImeiInfo()
        {
            // Captured on the calling thread so GetImeiInfo can post the getFinish callback back
            // to it; on a thread with no context this is null, and the handler then runs on the
            // worker thread.
            this.syncContext = SynchronizationContext.Current;
            // The thread is neither tracked nor joined; completion is signalled only through
            // getFinish.
            Thread t = new Thread(new ThreadStart(GetImeiInfo));
            t.Start();
        }

        /// <summary>
        /// 获取Imei信息(花费时间比较长)
        /// </summary>
        private void GetImeiInfo()
        {
            // When a cache file exists, the network is used only if the cached ImgData is null; a
            // cached entry that has image data is delivered unchanged.
            if (File.Exists(this.fileName))
            {
                //本地文件存在
                if (this.objImeiInfo.ImgData == null)
                {
                    string returnCode = string.Empty;
                    this.objImeiInfo = GetImeiInfoFromServer(this.serverUrl, this.imeiNo, out returnCode);
                    if (this.objImeiInfo != null)
                    {
                        SaveImeiInfo(this.objImeiInfo);
                    }
                    else
                    {
                        // In this branch the external page is tried whenever the server returns
                        // nothing, whatever the return code; in the no-cache branch below it is
                        // tried only for code "3".
                        this.objImeiInfo = GetImeiBaseInfoFromOut(this.imeiNo);
                        if (this.objImeiInfo != null)
                        {
                            // Only details obtained from the external page are uploaded with
                            // SendtImeiInfo; server results are only saved.
                            SaveImeiInfo(this.objImeiInfo);
                            //上传Imei信息到服务器
                            SendtImeiInfo(imeiNo, this.serverUrl, this.objImeiInfo.PhoneMaker, this.objImeiInfo.PhoneType);
                        }
                    }
                }
            }
            else
            {
                //本地文件不存在
                string returnCode = string.Empty;
                this.objImeiInfo = GetImeiInfoFromServer(this.serverUrl, this.imeiNo, out returnCode);
                if (this.objImeiInfo != null)
                {
                    SaveImeiInfo(this.objImeiInfo);
                }
                else
                {
                    // Any other code skips the fallback and leaves objImeiInfo null. This includes
                    // "1", which GetImeiInfoFromServer sets for no network, an empty or short
                    // reply, or any exception.
                    if (returnCode == "3")
                    {
                        //没有Imei信息
                        this.objImeiInfo = GetImeiBaseInfoFromOut(this.imeiNo);
                        if (this.objImeiInfo != null)
                        {
                            //保存Imei信息
                            SaveImeiInfo(this.objImeiInfo);
                            //上传Imei信息到服务器
                            SendtImeiInfo(imeiNo, this.serverUrl, this.objImeiInfo.PhoneMaker, this.objImeiInfo.PhoneType);
                        }
                    }
                }
            }

            // Copying the delegate and the result into locals means a concurrent unsubscribe
            // cannot null the handler between the check and the call, and the posted callback
            // receives the value as it is at this point.
            ImeiGetFinishedHandler handler = getFinishHandler;
            if (handler != null)
            {
                ImeiInfo info = this.objImeiInfo;
                if (this.syncContext != null)
                {
                    // Post queues the call asynchronously on the captured context, so the worker
                    // thread does not wait for the handler.
                    this.syncContext.Post(new SendOrPostCallback(delegate(object state) { handler(info); }), null);
                }
                else
                {
                    handler(info);
                }
            }

        }

        /// <summary>
        /// 保存Imei信息
        /// </summary>
        /// <param name="objImei"></param>
        private void SaveImeiInfo(ImeiInfo objImei)
        {
            // The per-IMEI folder is created on the first save; Serialize then writes to the file
            // path fixed in the constructor, replacing any cached copy.
            if (!Directory.Exists(this.folder))
            {
                Directory.CreateDirectory(this.folder);
            }
            new SerializeManage().Serialize<ImeiInfo>(this.fileName, objImei);
        }

        /// <summary>
        /// 从外站获取ImeiBaseInfo
        /// </summary>
        private ImeiInfo GetImeiBaseInfoFromOut(string imeiNo)
        {
            ImeiInfo objImei = null;
            // Results are stored under keys 1 and 2, maker and then model, the same numbering from
            // 1 that ParseImeiBaseInfo produces, so ImeiInfo receives one layout from either
            // source.
            Hashtable table = new Hashtable();
            int index = 1;

            if (!System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable())
            {
                return objImei;
            }
            //获取Imei号码
            string url = @"http://www.numberingplans.com/?page=analysis&sub=imeinr";
            string contentType = @"application/x-www-form-urlencoded";
            string strReqContent = string.Format("s={0}&button=analyse", imeiNo);
            byte[] reqContent = Encoding.UTF8.GetBytes(strReqContent);
            // GetResponseString returns an empty string on failure; in that case both lookups
            // below find nothing and the method returns null.
            string html = GetResponseString(url, reqContent, contentType);

            //手机制造商
            string startMark = "Type Allocation Holder</td>\r\n    <td class=\"basic-text\">";
            string stopMark = @"</td>";
            int nextStartIndex = 0;
            // The out index is where the first value's end mark was found, so the model search
            // starts after the maker field.
            table[index] = GetFilterInfo(html, 0, startMark, stopMark, out nextStartIndex);


            //手机型号
            startMark = "Mobile Equipment Type</td>\r\n    <td class=\"basic-text\">";
            stopMark = @"</td>";
            table[++index] = GetFilterInfo(html, nextStartIndex, startMark, stopMark);
            // An ImeiInfo is built as soon as either field is non-empty; if both are empty, the
            // result stays null.
            foreach (object key in table.Keys)
            {
                if (table[key].ToString() != string.Empty)
                {
                    objImei = new ImeiInfo(imeiNo, table, null);
                    break;
                }
            }
            return objImei;
        }

        /// <summary>
        /// 从服务器获取ImeiInfo
        /// </summary>
        /// <param name="url"></param>
        /// <param name="imeiNo"></param>
        /// <returns></returns>
        private ImeiInfo GetImeiInfoFromServer(string url, string imeiNo, out string returnCode)
        {
            ImeiInfo objImei = null;

            if (!System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable())
            {
                returnCode = "1";
                return objImei;
            }

            // Dashes are removed from the IMEI, and the form body is passed through
            // SecurityHelper.DESEncoder before it is sent.
            string content = string.Format("act=1&imei={0}",imeiNo.Replace("-",""));
            byte[] data = Encoding.UTF8.GetBytes(content);
            data = SecurityHelper.DESEncoder(data);

            byte[] dataContent = null;
            try {
                HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(url);
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                request.ContentLength = data.Length;
                // Timeout is in milliseconds, so the request waits at most 5 seconds.
                request.Timeout = 5000;
                request.Referer = "http://www.phonesuite.example";

                System.IO.Stream stream = request.GetRequestStream();
                stream.Write(data, 0, data.Length);

                using (System.IO.Stream streamc = ((HttpWebResponse)(request.GetResponse())).GetResponseStream())
                using (MemoryStream received = new MemoryStream())
                {
                    // The response is read in 5000-byte blocks into a MemoryStream until Read
                    // returns 0.
                    int everySpace = 5000;
                    byte[] block = new byte[everySpace];
                    while (true)
                    {
                        int lenth = streamc.Read(block, 0, everySpace);
                        if (lenth <= 0)
                        {
                            break;
                        }
                        received.Write(block, 0, lenth);
                    }
                    dataContent = received.ToArray();
                }
                stream.Close();

                // An empty reply is reported as code "1".
                if (dataContent.Length < 1)
                {
                    returnCode = "1";
                    return objImei;
                }

                // The first byte is read as a one-character return code. Only "0" carries data;
                // any other code, such as "3", returns null and leaves that code in returnCode for
                // GetImeiInfo to inspect.
                returnCode = System.Text.Encoding.UTF8.GetString(dataContent, 0, 1);

                if (returnCode == "0")
                {
                    // A "0" reply needs at least 10 bytes: the code, a big-endian 32-bit length in
                    // bytes 2 to 5, and text starting at offset 10. Bytes 1 and 6 to 9 are not
                    // read here.
                    if (dataContent.Length < 10)
                    {
                        returnCode = "1";
                        return objImei;
                    }
                    // The length is assembled big-endian: bytes 00 00 00 0C at offsets 2 to 5 give
                    // len0 = 12, so the text is bytes 10 to 21. A negative value, or a length that
                    // runs past the buffer, is reported as code "1".
                    int len0 = dataContent[5] | dataContent[4] << 8 | dataContent[3] << 16 | dataContent[2] << 24;
                    if (len0 < 0 || len0 > dataContent.Length - 10)
                    {
                        returnCode = "1";
                        return objImei;
                    }
                    string strBaseInfo = Encoding.UTF8.GetString(dataContent, 10, len0);

                    Hashtable table = ParseImeiBaseInfo(strBaseInfo);
                    // Whatever follows the text is taken as image bytes; with a 30-byte reply and
                    // len0 = 12, dataLen is 30 - 22 = 8. When nothing follows, img stays null.
                    int dataLen = dataContent.Length - (len0 + 10);
                    byte[] img = null;
                    if (dataLen > 0)
                    {

                        img = new byte[dataLen];
                        for (int i = 0; i < dataLen; i++)
                        {
                            img[i] = dataContent[i + len0 + 10];
                        }
                    }
                    objImei = new ImeiInfo(imeiNo, table, img);
                }
                return objImei;
            }catch
            {
                // Any exception, including a timeout, is reported as code "1" with a null result.
                objImei = null;
                returnCode = "1";
                return objImei;
            }
        }

        /// <summary>
        /// Uploads the maker and model as an "act=2" form body, encoded the same way as the lookup
        /// request; GetImeiInfo discards the returned text.
        /// </summary>
        private string SendtImeiInfo(string imeiNo, string url, string phoneMaker, string phoneType)
        {
            string html = string.Empty;
            string contentType = @"application/x-www-form-urlencoded";
            string data = string.Format("act=2&imei={0}&m={1}&t={2}", imeiNo, phoneMaker, phoneType);
            byte[] strReqContent = Encoding.UTF8.GetBytes(data);
            strReqContent = SecurityHelper.DESEncoder(strReqContent);
            html = GetResponseString(url, strReqContent, contentType);
            return html;
        }

        /// <summary>
        /// 获取网页响应字符串
        /// </summary>
        /// <param name="url"></param>
        /// <param name="reqContent"></param>
        /// <param name="contentType"></param>
        /// <returns></returns>
        private string GetResponseString(string url, byte[] reqContent, string contentType)
        {
            string responseString = string.Empty;
            // No network, or any exception while sending or reading, yields an empty string; the
            // finally block closes the request stream, the response stream and the response when
            // each was opened.
            if (!System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable())
            {
                return responseString;
            }
            Stream requestStream = null;
            Stream responseStream = null;
            HttpWebResponse resp = null;
            try
            {
                HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(url);
                request.Method = "POST";
                request.ContentType = contentType;
                request.ContentLength = reqContent.Length;
                request.Timeout = 5000;
                request.Referer = "http://www.phonesuite.example";
                requestStream = request.GetRequestStream();
                requestStream.Write(reqContent, 0, reqContent.Length);

                //获得响应流
                resp = (HttpWebResponse)request.GetResponse();
                responseStream = resp.GetResponseStream();
                StreamReader sr = new StreamReader(responseStream, Encoding.UTF8);
                responseString = sr.ReadToEnd();
                return responseString;
            }
            catch (Exception)
            {
                responseString = string.Empty;
                return responseString;
            }
            finally
            {
                if (requestStream != null)
                {
                    requestStream.Close();
                }
                if (responseStream!=null)
                {
                    responseStream.Close();
                }
                if (resp != null)
                {
                    resp.Close();
                }
            }
        }

        /// <summary>
        /// 解析Imei基本信息
        /// </summary>
        /// <param name="imeiBaseInfo"></param>
        /// <returns></returns>
        private Hashtable ParseImeiBaseInfo(string imeiBaseInfo)
        {
            // Splits on '&' and numbers the parts from 1: "A&B" gives {1: "A", 2: "B"}, and an
            // empty input gives {1: ""}.
            Hashtable table = new Hashtable();
            string[] tempStr = imeiBaseInfo.Split(new char[] { '&' });
            int index = 0;
            foreach (string str in tempStr)
            {
                table[++index] = str;
            }
            return table;
        }

        /// <summary>
        /// 从字符串中获取具体的数据
        /// </summary>
        /// <param name="html">html</param>
        /// <param name="startIndex">开始的下标</param>
        /// <param name="beginMark">起始的字符</param>
        /// <param name="endMark">结束的字符</param>
        /// <returns></returns>
        private string GetFilterInfo(string html, int startIndex, string beginMark, string endMark)
        {
            // Returns the text between the first beginMark at or after startIndex and the next
            // endMark after it. When beginMark is absent, beginMarkIndex is -1 and the result
            // stays empty.
            string result = string.Empty;
            if (html.Length > 0 && startIndex > -1)
            {
                int beginMarkIndex = html.IndexOf(beginMark, startIndex);
                int endMarkIndex = html.IndexOf(endMark, Math.Min(beginMarkIndex + beginMark.Length, html.Length));
                if (beginMarkIndex > 0 && endMarkIndex > 0)
                {
                    result = html.Substring(beginMarkIndex + beginMark.Length, endMarkIndex - (beginMarkIndex + beginMark.Length));
                }
            }
            return result;
        }

        /// <summary>
        /// 从字符串中获取具体的数据,并返回下一次开始的检索下标
        /// </summary>
        /// <param name="html">html</param>
        /// <param name="startIndex">开始的下标</param>
        /// <param name="beginMark">起始的字符</param>
        /// <param name="endMark">结束的字符</param>
        /// <param name="endMarkIndex">下一次开始的下标</param>
        /// <returns></returns>
        private string GetFilterInfo(string html, int startIndex, string beginMark, string endMark, out int endMarkIndex)
        {
            // Extracts the same way as the four-argument overload, but also reports where endMark
            // was found so a following search can start there. That index is -1 when html is
            // empty, startIndex is negative, or no endMark follows.
            string result = string.Empty;
            if (html.Length > 0 && startIndex > -1)
            {
                int beginMarkIndex = html.IndexOf(beginMark, startIndex);
                endMarkIndex = html.IndexOf(endMark, Math.Min(beginMarkIndex + beginMark.Length, html.Length));
                if (beginMarkIndex > 0 && endMarkIndex > 0)
                {
                    result = html.Substring(beginMarkIndex + beginMark.Length, endMarkIndex - (beginMarkIndex + beginMark.Length));
                }
            }
            else
            {
                endMarkIndex = -1;
            }
            return result;
        }





    }
}
