/*
 * Models one saved recipient of the LocalPerson table. The constants give its column names, and
 * DictFieldName maps each column to a display caption. The instance properties hold one row's
 * values. Cache and DAO code use these constants to build filters and to read rows into the
 * properties.
 */
using System;
using System.Collections.Generic;

namespace VelbeTia.DAO
{
	class LocalPerson
	{
		public const string DB_TABLENAME = "LocalPerson";
		public const string DB_TABLEALLIA = "本地收件人表";
		public const string F_PERSONID = "PersonID";//:int32,
		public const string F_PERSONNAME = "PersonName";//:String,
		public const string F_PHONE = "Phone";//:String,
		public const string F_PINYINCODE = "PinYinCode";//:String,
		public const string F_ADDRESS = "Address";//:String,
		public const string F_REMARK = "Remark";//:String,
		public const string F_QQ = "QQ";//:String,
		public const string F_WANG = "Wang";//:String,
		public const string F_COMPANY = "Company";//:String,
		public const string F_COUNTALL = "CountAll";//:int32,
		public const string F_RECENTTIME = "RecentTime";//:String,
		public const string F_COMPANYID = "CompanyID";//:int32,
		public const string F_USERID = "UserID";//:int32

		//2016-04-12效果演示增加
		public const string F_GROUP = "PersonGroup";
		//需保持跟各个XHLForm上的list顺序和数量一致
		public static Dictionary<string, string> DictFieldName = new Dictionary<string, string>()
		{
			{F_PERSONID,"流水ID"},
			{F_PERSONNAME,"收货人"},
			{F_PHONE,"收货电话"},
			{F_PINYINCODE,"收货人简码"},
			{F_COMPANY,"收货公司"},
			{F_REMARK,"备注"},
			{F_QQ,"收货QQ"},
			{F_WANG,"收货旺旺"},
			{F_ADDRESS,"收货地址"},
			{F_COUNTALL,"代收次数"},
			{F_RECENTTIME,"最近入仓时间"},
			{F_COMPANYID,"单位ID"},
			{F_USERID,"用户ID"},
			{F_GROUP,"分组"}
		};
		//属性
		public LocalPerson() { }
		public long PersonID { get; set; }
		public string PersonName { get; set; }
		private string _phone = string.Empty;
		public string Phone
		{
			get
			{
				return _phone;
			}
			set
			{
				// A null phone is stored as an empty string, so Phone never returns null.
				_phone = value==null?string.Empty:value;
			}
		}
		private string pycode = null;
		public string PYinCode
		{
			get { return pycode; }
			set
			{
				// A null or empty code is replaced by one derived from PersonName, so PersonName
				// must be assigned before this setter runs; otherwise the code is derived from
				// whatever name is current.
				pycode = string.IsNullOrEmpty(value) ? RenvaNo.VALVOZOHelper.PinYinHelper.ChineseToPinYinFirster(PersonName) : value;
			}
		}
		public string Remark { get; set; }
		public string QQ { get; set; }
		public string Wang { get; set; }
		public string Company { get; set; }
		public string Address { get; set; }

		
		//2016-04-12效果演示增加
		private string _group = string.Empty;
		public string Group
		{
			get
			{
				return _group;
			}
			set
			{
				// Unlike Phone, a null value is stored as given, so Group can return null even
				// though the field starts empty.
				_group = value;
			}
		}
		public string CountReceive { get; set; }
		public string RecentTime { get; set; }
		public long CompanyID { get; set; }
		public long UserID { get; set; }
	}
}
