using System.Collections.Generic;

namespace RenvaNo.Helper
{
    /// <summary>
    /// 通用返回值类
    /// </summary>
    public class VALVOZOResult
    {
        /// <summary>
        /// 区分业务的Key
        /// </summary>
        public string AppCode { get; set; }
        /// <summary>
        /// 服务名
        /// </summary>
        public string Service { get; set; }
        /// <summary>
        /// 操作是否成功
        /// </summary>
        public bool Result { get; set; }
        /// <summary>
        /// 服务的返回消息
        /// </summary>
        public string MessageInfo { get; set; }
        /// <summary>
        /// 返回参数
        /// </summary>
        public Dictionary<string,string> ReturnVal { get; set; }
    }
}
