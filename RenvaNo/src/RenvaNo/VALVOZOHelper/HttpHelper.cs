/*
 * Sends form-encoded POST requests and reads the responses as UTF-8 text. DoPost returns the open
 * response to the caller, who should pass it to GetResponseString, which reads the body and
 * disposes the response.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace RenvaNo.VALVOZOHelper
{
    /// <summary>
    /// HTTP 请求帮助类
    /// </summary>
    public static class HttpHelper
    {
        /// <summary>
        /// 以表单方式(UTF-8)提交 POST 请求
        /// </summary>
        public static HttpWebResponse DoPost(string url, Dictionary<string, string> parameters)
        {
            List<string> pairs = new List<string>();
            foreach (KeyValuePair<string, string> kv in parameters)
            {
                // Each key and value is percent-encoded, so a space becomes %20 and & becomes %26;
                // a null value is sent as empty, e.g. a=&b=1.
                pairs.Add(Uri.EscapeDataString(kv.Key) + "=" + Uri.EscapeDataString(kv.Value ?? string.Empty));
            }
            byte[] data = Encoding.UTF8.GetBytes(string.Join("&", pairs.ToArray()));
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded; charset=utf-8";
            // ContentLength must equal the number of bytes written below, or the request fails.
            request.ContentLength = data.Length;
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(data, 0, data.Length);
            }
            // GetResponse throws WebException for error statuses, so failures reach the caller as
            // exceptions.
            return (HttpWebResponse)request.GetResponse();
        }

        /// <summary>
        /// 读出应答内容(UTF-8)并关闭应答
        /// </summary>
        public static string GetResponseString(HttpWebResponse response)
        {
            // Disposing the response closes its stream even when reading throws.
            using (response)
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
