/*
 * Builds the text of an SMS notice for a parcel pickup station and carries the fields of its send
 * record. Callers set SMSType and ParamsDict, then call BuildContent. BuildContent picks a format
 * template by type and fills its placeholders from named dictionary entries. An unrecognised type
 * yields a fixed fallback text rather than an error.
 */
using System;
using System.Collections.Generic;

namespace RenvaNo.VALVOZOHelper
{
    public class VALVOZOMessageTest
    {
        /// <summary>
        /// Backing field for SendRet; it starts empty so the getter never returns null.
        /// </summary>
        private string sendret = string.Empty;
        /// <summary>
        /// 应用程序编码
        /// </summary>
        public string AppCode { set; get; }
        /// <summary>
        /// 客户代码(参照客服系统帐号记录)
        /// </summary>
        public string Customer { set; get; }
        /// <summary>
        /// 短信类型
        /// </summary>
        public string SMSType { set; get; }

        /// <summary>
        /// 电话号码
        /// </summary>
        public string PhoneNumbers { set; get; }
        /// <summary>
        /// 模板名称
        /// </summary>
        public string TemplateCode { set; get; }
        /// <summary>
        /// 模板参数表
        /// </summary>
        public Dictionary<string, string> ParamsDict { set; get; }
        public string SendID { set; get; }
        public string SendPlat { set; get; }
        /// <summary>
        /// A null value is stored as empty, and each single quote becomes a space, so "it's" is
        /// stored as "it s".
        /// </summary>
        public string SendRet { set { sendret = value != null? (value.Replace('\'', ' ')) : string.Empty; } get { return sendret; } }
        public int SendResult { set; get; }

        /// <summary>
        /// SMSType is matched against these values in BuildContent, and the switch compares them
        /// case-sensitively.
        /// </summary>
        public const string MESSAGE_ARRIVEDSIMPLE = "ARRIVEDSIMPLE";
        public const string MESSAGE_ConfirmCode = "ConfirmCode";
        public const string MESSAGE_NPreSendMSG = "NPreSendMSG";
        public const string MESSAGE_NPreSendMSG2 = "NPreSendMSG2";
        public const string MESSAGE_NArrivedMSG = "NArrivedMSG";
        public const string MESSAGE_NArrivedMSGCode = "NArrivedMSGCode";

        /// <summary>
        /// These are static and writable, so a change affects every instance. Their placeholder
        /// counts must match the arguments BuildContent passes.
        /// </summary>
        public static string TXT_ARRIVEDSIMPLE = "【示例快递站】您有快递到达{0},请凭收货手机尽快前往取件,代收点联系{1}";
        public static string TXT_NArrivedMSGCode = "【示例快递站】您有{0}个快递到达{1},请凭取件码{2}或收货手机取件,代收点联系{3}";
        public static string TXT_NArrivedMSG = "【示例快递站】您有{0}个快递到达{1},请及时前往取件,代收点联系{2}";
        public static string TXT_NPreSendMSG2 = "【示例快递站】您有{0}个快递到达{1},我们将尽快安排派件,请保持收货电话畅通,咨询{2}";
        public static string TXT_NPreSendMSG = "【示例快递站】您有{0}个快递到达{1},我们将尽快安排派件,咨询{2}";
        public static string TXT_ConfirmCode = "【示例快递站】您的验证码：{0},安全起见,请勿透露给他人!";
        public static string TXT_UNKNOWN = "【示例快递站】未定义的短信消息类型!";

        /// <summary>
        /// Each type reads only the keys its template uses: "siteinfo", "sitecontact", "num" or
        /// "code". A missing key throws KeyNotFoundException, and a null ParamsDict fails for every
        /// known type. For NArrivedMSGCode with num "2", siteinfo "A", code "88" and sitecontact
        /// "B", the result contains 您有2个快递到达A,请凭取件码88.
        /// </summary>
        public string BuildContent()
        {
            string content = string.Empty;
            switch (this.SMSType)
            {
                case MESSAGE_ARRIVEDSIMPLE:
                    content = string.Format(TXT_ARRIVEDSIMPLE, this.ParamsDict["siteinfo"], this.ParamsDict["sitecontact"]);
                    break;
                case MESSAGE_NArrivedMSG:
                    content = string.Format(TXT_NArrivedMSG, this.ParamsDict["num"], this.ParamsDict["siteinfo"], this.ParamsDict["sitecontact"]);
                    break;
                case MESSAGE_NArrivedMSGCode:
                    content = string.Format(TXT_NArrivedMSGCode, this.ParamsDict["num"], this.ParamsDict["siteinfo"], this.ParamsDict["code"], this.ParamsDict["sitecontact"]);
                    break;
                case MESSAGE_NPreSendMSG:
                    content = string.Format(TXT_NPreSendMSG, this.ParamsDict["num"], this.ParamsDict["siteinfo"], this.ParamsDict["sitecontact"]);
                    break;
                case MESSAGE_NPreSendMSG2:
                    content = string.Format(TXT_NPreSendMSG2, this.ParamsDict["num"], this.ParamsDict["siteinfo"], this.ParamsDict["sitecontact"]);
                    break;
                case MESSAGE_ConfirmCode:
                    content = string.Format(TXT_ConfirmCode, this.ParamsDict["code"]);
                    break;
                // Also reached when SMSType is null, since no case matches null.
                default:
                    content = TXT_UNKNOWN;
                    break;
            }
            return content;
        }
    }
}
