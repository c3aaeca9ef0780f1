/*
 * Holds one parcel's data and the rules for showing it. These include column-name constants, a
 * lazily built map from column names to Chinese captions, and conversions of the stored state and
 * notice counts into captions. Property setters normalise input as it arrives: Phone turns null
 * into an empty string, and EnterDate reformats any non-empty date. The DML methods hand the
 * object itself, or its id, to PackageDAO, which does the database work.
 */
using System;
using System.Collections.Generic;
using RenvaNo;
using RenvaNo.VALVOZOHelper;
using VelbeTia.DAO;

namespace VelbeTia
{
    /// <summary>
    /// 物流包裹
    /// </summary>
    public class Package
    {
        public const string F_PACKAGEID = "PackageId";
        public const string F_EXPRESSCOMPANY = "ExpressCompany";
        public const string F_EXPRESSNO = "ExpressNO";
        public const string F_RECEIVER = "Receiver";
        public const string F_PHONE = "Phone";
        public const string F_ENTERDATE = "EnterDate";
        public const string F_STATE = "State";
        public const string F_SIGNTIME = "SignTime";
        public const string F_SHELF = "Shelf";
        public const string F_REMARK = "Remark";
        public const string F_MESSAGED = "Messaged";
        public const string F_OPERATOR = "Operator";
        public const string F_FETCHCODE = "FetchCode";
        public const string F_PINYINCODE = "PinYinCode";
        
        public const string F_FEESUM = "FeeSum";
        public const string F_FEESTATE = "FeeState";
        public const string F_USERID = "UserID";
        public const string F_COMPANYID = "CompanyID";
        public const string F_Group = "PersonGroup";


        /// <summary>
        /// 字段 与 列名 字典
        /// </summary>
        public static Dictionary<string, string> DictFieldName
        {
            get
            {
                // Built on first read and reused afterwards. Sixteen of the constants have a
                // caption, while PinYinCode, FeeState and CompanyID do not, so looking those up
                // throws KeyNotFoundException.
                if (_dictFieldNames==null)
                {
                    _dictFieldNames = new Dictionary<string, string>();
                    _dictFieldNames.Add(F_PACKAGEID, ("FID"));
                    _dictFieldNames.Add(F_EXPRESSCOMPANY, ("物流公司"));
                    _dictFieldNames.Add(F_EXPRESSNO, ("物流单号"));
                    _dictFieldNames.Add(F_RECEIVER, ("收货人"));
                    _dictFieldNames.Add(F_PHONE, ("收货电话"));
                    _dictFieldNames.Add(F_ENTERDATE, ("入仓时间"));
                    _dictFieldNames.Add(F_STATE, ("签收"));
                    _dictFieldNames.Add(F_SIGNTIME, ("签收时间"));
                    _dictFieldNames.Add(F_SHELF, ("货架"));
                    _dictFieldNames.Add(F_REMARK, ("备注"));
                    _dictFieldNames.Add(F_MESSAGED, ("短信"));
                    _dictFieldNames.Add(F_OPERATOR, ("入仓员"));
                    _dictFieldNames.Add(F_FETCHCODE, ("取件码"));
                    _dictFieldNames.Add(F_FEESUM, ("代收费"));
                    _dictFieldNames.Add(F_USERID, ("站点用户"));
                    _dictFieldNames.Add(F_Group, ("分组"));
                }
                return _dictFieldNames; 
            }
            // Replaces the shared map for all callers; assigning null makes the next read rebuild
            // the default map.
            set { _dictFieldNames = value; }
        }
        private static Dictionary<string, string> _dictFieldNames = null;

        /// <summary>
        /// 物流状态，未签收，已签收，问题单
        /// </summary>
        public enum ExpressState
        {
            /// <summary>
            /// These integers are what the State column holds; the Chinese and English caption sets
            /// below correspond to them.
            /// </summary>
            NoSigned = 0, Signed = 1, Excepted = 2
        }

        /// <summary>
        /// 将包裹状态转换成数字。
        /// </summary>
        /// <param name="StateCaption"></param>
        /// <returns></returns>
        public static int TranslateState2Num(string StateCaption)
        {
            // Only the Chinese captions are recognised; the English captions, null and any other
            // text give -1.
            if (StateCaption == StateCN_SIGNED)
            {
                return (int)ExpressState.Signed;
            }
            else if (StateCaption == StateCN_NOSIGNED)
            {
                return (int)ExpressState.NoSigned;
            }
            else if (StateCaption == StateCN_EXCEPTED)
            {
                return (int)ExpressState.Excepted;
            }
            else
            {
                return -1;
            }
        }

        public static string TranslateState2Chinese(int iState)
        {
            string sMessage = string.Empty;
            // Any int can be cast to the enum, so values outside 0..2 reach default and return
            // UnDefine instead of throwing.
            switch ((ExpressState)iState)
            {
                case ExpressState.NoSigned:
                    sMessage = StateCN_NOSIGNED;
                    break;
                case ExpressState.Signed:
                    sMessage = StateCN_SIGNED;
                    break;
                case ExpressState.Excepted:
                    sMessage = StateCN_EXCEPTED;
                    break;
                default:
                    sMessage = "UnDefine";
                    break;
            }
            return sMessage;
        }

        public static string TranslateMessageState2Chinese(int iState)
        {
            // Reads Messaged as a signed count: negative means that many failed notices, zero
            // means never notified, and positive means that many were sent. E.g. -2 gives the
            // failure text with 2, and 1 gives the sent text with 1. A value of 3 gives the sent
            // text with 3 plus a suffix asking for a phone call, and that suffix is added for any
            // count above 2.
            if (iState < 0)
            {
                return string.Format(MessageFailed, -iState);
            }
            else if (iState == 0)
            {
                return MessagedNever;
            }
            else
            {
                if (iState > 2)
                    return string.Format(MessagedTimes, iState) + ",请电联";
                else return string.Format(MessagedTimes, iState);
            }
        }

        /// <summary>
        /// 物流状态，未签收
        /// </summary>
        public const string StateCN_NOSIGNED = "未签收";
        /// <summary>
        /// 物流状态，已签收
        /// </summary>
        public const string StateCN_SIGNED = "已签收";
        /// <summary>
        /// 物流状态，问题件
        /// </summary>
        public const string StateCN_EXCEPTED = "问题件";

        /// <summary>
        /// 物流状态，未签收
        /// </summary>
        public const string StateEN_NOSIGNED = "UnSigned";
        /// <summary>
        /// 物流状态，已签收
        /// </summary>
        public const string StateEN_SIGNED = "Signed";
        /// <summary>
        /// 物流状态，问题件
        /// </summary>
        public const string StateEN_EXCEPTED = "Exception";

        private const string MessagedNever = "未通知";
        private const string MessageFailed = "通知失败{0}次";
        private const string MessagedTimes = "已通知{0}次";


        #region Feilds

        public long PackageId { get; set; }
        public string ExpressCompany { get; set; }
        public string ExpressNO { get; set; }
        public string PersonGroup { get; set; }
        public string Receiver { get; set; }
        /// <summary>
        /// Starts empty and the setter maps null to empty, so Phone is never null.
        /// </summary>
        private string _phone="";
        public string Phone
        {
            get { return _phone; }
            set { _phone = value == null ? string.Empty : value; }
        }

        private string enterDate = string.Empty;
        public string EnterDate
        {
            get { return enterDate; }
            // Null or empty input leaves the previous value. Anything else goes through
            // DateTime.Parse with the current culture, which throws FormatException if the text is
            // unreadable, and is stored as yyyy-MM-dd HH:mm:ss. Reads therefore return either that
            // form or an empty string.
            set
            {
                if (!string.IsNullOrEmpty(value))
                { enterDate = DateTime.Parse(value).ToString("yyyy-MM-dd HH:mm:ss"); }
            }
        }
        /// <summary>
        /// Holds an ExpressState value as an int.
        /// </summary>
        public int State { get; set; }
        public string Remark { get; set; }
        public string Shelf { get; set; }
        /// <summary>
        /// Signed notice count, decoded for display by TranslateMessageState2Chinese.
        /// </summary>
        public int Messaged { get; set; }
        public long UserID { get; set; }
        public long CompanyID { get; set; }
        string _signTime;
        /// <summary>
        /// 签收时间
        /// </summary>
        public string SignTime
        {
            get { return _signTime; }
            set 
            { 
                if(value!=null)
                {
                }
                _signTime = value; 
            }
        }
        /// <summary>
        /// 入仓员姓名
        /// </summary>
        public string Operator { get; set; }
        /// <summary>
        /// 取货码
        /// </summary>
        public string FetchCode { get; set; }
        /// <summary>
        /// 代收费数额
        /// </summary>
        public string FeeSum { get; set; }
        /// <summary>
        /// 是否已经支付代收费
        /// </summary>
        public int FeeState { get; set; }
        #endregion

        #region DML
        /// <summary>
        /// 修改数据库 
        /// 
        /// </summary>
        /// <returns></returns>
        public int Update()
        {
            // Passes this object to PackageDAO and returns its result; Insert below works the same
            // way.
            return PackageDAO.Update(this);
        }
        /// <summary>
        /// 添加到数据库
        /// </summary>
        public int Insert()
        {
            return PackageDAO.Insert(this);
        }
        public int UpdateMessaged()
        {
            // An id below 1 returns 0 without a database call.
            if (this.PackageId < 1)
                return 0;
            return PackageDAO.UpdateMessaged(this);
        }
        public int Delete()
        {
            // Deletes by the id as text through the batch delete call, passing along the logged-in
            // user.
            return PackageDAO.DeleteByPackageIDs(this.PackageId.ToString(),VALVOZOConst.LoginUser);
        }
        #endregion
    }
}
