/*
 * Converts objects to and from UTF-8 JSON text with DataContractJsonSerializer over a
 * MemoryStream, taking the contract from the given object's runtime type.
 */
using System.Text;
using System.Runtime.Serialization.Json;
using System.IO;

namespace RenvaNo.Helper
{
    /// <summary>
    /// Json 帮助类
    /// </summary>
    public class JsonHelper
    {
        /// <summary>
        /// 对象序列化JSON数据
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string ObjectToJson(object obj)
        {
            // The contract comes from the runtime type, so a null obj throws before anything is
            // written.
            DataContractJsonSerializer Serializer = new DataContractJsonSerializer(obj.GetType());
            MemoryStream stream = new MemoryStream();
            Serializer.WriteObject(stream, obj);
            byte[] dataBytes = new byte[stream.Length];
            // WriteObject leaves the position at the end, so the stream is rewound first; reading
            // from the end would yield nothing.
            stream.Position = 0;
            stream.Read(dataBytes, 0, (int)stream.Length);
            //输出字符串
            return Encoding.UTF8.GetString(dataBytes);
        }
        /// <summary>
        /// json数据反序列化为对象
        /// </summary>
        /// <param name="jsonString"></param>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static object JsonToObject(string jsonString, object obj)
        {
            // obj only supplies the target type; it is not filled in, and the caller casts the new
            // object returned.
            DataContractJsonSerializer Serializer = new DataContractJsonSerializer(obj.GetType());
            MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(jsonString));
            return Serializer.ReadObject(ms);
        }
    }
}
