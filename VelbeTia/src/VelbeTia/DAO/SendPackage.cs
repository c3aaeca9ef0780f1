/*
 * Describes one package sent on behalf of a customer. It provides column-name constants and
 * captions for the SendPackage table, a numeric state map with a reverse lookup, and a property
 * bag per package. New instances default to PackageID -1, zero fees, and the logged-in user's
 * UserID and CompanyID. It also turns a package into copyable address text: a template with brace
 * placeholders is read once from the config file into a static field, setFormatKDMan can replace
 * it, and CopyAddress2KdMan fills it from the properties.
 */
using System;
using System.Collections.Generic;

namespace VelbeTia.DAO
{
	class SendPackage
	{
		public static readonly string DB_TABLENAME = "SendPackage";
		public static readonly string DB_TABLEALLIA = "代寄包裹表";
		public static readonly string KDADDRESS_FORMAT = "{收货人},{电话},{省}{市县}{区镇} {地址} {公司},{物品}{重量}";

		public static readonly string F_PACKAGEID = "PackageID";
		public static readonly string F_EXPRESS = "Express";
		public static readonly string F_EXPRESSNO = "ExpressNO";
		public static readonly string F_RECEIVER = "Receiver";
		public static readonly string F_COMPANY = "Company";
		public static readonly string F_PHONE = "Phone";
		public static readonly string F_PINYINCODE = "PinYinCode";
		public static readonly string F_CITY = "City";
		public static readonly string F_PROVINCE = "Province";
		public static readonly string F_TOWN = "Town";
		public static readonly string F_ADDRESS = "Address";
		public static readonly string F_SENDER = "Sender";
		public static readonly string F_SENDERPHONE = "SenderPhone";
		public static readonly string F_SENDERADDRESS = "SenderAddress";
		public static readonly string F_INSUREVALUE = "InsureValue";
		public static readonly string F_INSUREFEE = "InsureFee";
		public static readonly string F_FEEEXPRESS = "FeeExpress";
		public static readonly string F_FEETOTAL = "FeeTotal";
		public static readonly string F_WEIGHT = "Weight";
		public static readonly string F_GOODS = "Goods";
		public static readonly string F_SENDTIME = "SendTime";
		public static readonly string F_STATE = "State";
		public static readonly string F_REMARK = "Remark";
		public static readonly string F_COMPANYID = "CompanyID";
		public static readonly string F_USERID = "UserID";
		public static readonly string F_OPERATOR = "Operator";

		//需保持跟各个XHLForm上的list顺序和数量一致
		public static  Dictionary<string, string> DictFieldName = new Dictionary<string, string>()
		{
			{F_PACKAGEID,"流水ID"},
			{F_EXPRESS,"物流公司"},
			{F_EXPRESSNO,"物流单号"},
			{F_RECEIVER,"收货人"},
			{F_COMPANY,"收货人公司"},
			{F_PHONE,"收货电话"},
			{F_PINYINCODE,"收货人简码"},
			{F_PROVINCE,"收货省"},
			{F_CITY,"收货市县"},
			{F_TOWN,"收货区镇"},
			{F_ADDRESS,"收货地址"},
			{F_STATE,"状态"},
			{F_SENDTIME,"寄件日期"},
			{F_SENDER,"寄件人"},
			{F_SENDERPHONE,"寄件人电话"},
			{F_SENDERADDRESS,"寄件人地址"},
			{F_INSUREVALUE,"保价金额"},
			{F_INSUREFEE,"保价费"},
			{F_FEEEXPRESS,"快递收费"},
			{F_FEETOTAL,"总费用"},
			{F_WEIGHT,"重量"},
			{F_GOODS,"物品详情"},
			{F_REMARK,"备注"},
			{F_OPERATOR,"经手人"},
			{F_COMPANYID,"站点单位"},
			{F_USERID,"站点用户"}
	};

		public static readonly Dictionary<int, string> PackageExpressState = new Dictionary<int, string>()
		{
			{0,"待揽收"},
			{1,"已揽收"},
			{2,"中转中"},
			{3,"已签收"},
			{4,"已退回"},
			{5,"被拒收"},
			{6,"丢失"},
			{7,"其他"}
		};
		/// <summary>
		/// Reverse lookup of PackageExpressState by label: "已签收" returns 3, and any label not in
		/// the map returns -1.
		/// </summary>
		public static int TranslateExpressState(string sVal)
		{
			if (PackageExpressState.ContainsValue(sVal))
			{
				foreach (KeyValuePair<int, string> kv in PackageExpressState)
				{
					if (kv.Value == sVal)
					{
						return kv.Key;
					}
				}
			}
			return -1;
		}

		/// <summary>
		/// Static, so the template loaded or set once is shared by every instance; null means it
		/// has not been loaded yet.
		/// </summary>
		public static string User_KDAddress_Format=null;

		public SendPackage()
		{
			// PackageID -1 marks an unsaved package; SendPackageDAO.Save inserts when the id is
			// not positive and updates otherwise.
			PackageID = -1;
			InsureFee = 0;
			InsureValue = "0";
			FeeExpress = 0;
			FeeTotal = 0;
			UserID = VALVOZOConst.LoginUser.UserID;
			CompanyID = VALVOZOConst.LoginUser.CompanyID;
		}

		public long PackageID { get; set; }
		public string Express { get; set; }
		public string ExpressNO { get; set; }
		public string Receiver { get; set; }
		public string Company { get; set; }
		public string Phone { get; set; }
		private string pycode = null;
		public string ReceiverPYinCode
		{
			get
			{
				// When no code is stored, the getter derives one from Receiver without storing it.
				if (string.IsNullOrEmpty(pycode) && Receiver.Length > 0)
					return RenvaNo.VALVOZOHelper.PinYinHelper.ChineseToPinYinFirster(Receiver);
				else
					return pycode;
			}
			set
			{
				// An empty value is replaced by a code derived from Receiver, so Receiver should
				// be set first.
				pycode = string.IsNullOrEmpty(value) ? RenvaNo.VALVOZOHelper.PinYinHelper.ChineseToPinYinFirster(Receiver) : value;
			}
		}
		public string Province { get; set; }
		public string City { get; set; }
		public string Town { get; set; }
		public string Address { get; set; }
		public int State { get; set; }
		public string SendTime { get; set; }
		public string Sender { get; set; }
		public string SenderPhone { get; set; }
		public string SenderAddress { get; set; }
		public string InsureValue { get; set; }
		public float InsureFee { get; set; }
		public float FeeExpress { get; set; }
		public float FeeTotal { get; set; }
		public string Weight { get; set; }
		public string Goods { get; set; }
		public string Remark { get; set; }
		public string Operator { get; set; }
		public long CompanyID { get; set; }
		public long UserID { get; set; }

		internal string CopyAddress2KdMan()
		{
			string sCopyStr = getFormatKDMan();
			// Each placeholder is replaced by its property value, and a null property removes the
			// placeholder, as String.Replace does with a null new value. Spaces at both ends of
			// the result are then trimmed.
			sCopyStr = sCopyStr.Replace("{收货人}", Receiver).Replace("{电话}", Phone)
				.Replace("{省}", Province).Replace("{市县}", City).Replace("{区镇}", Town).Replace("{地址}", Address)
				.Replace("{公司}", Company).Replace("{物品}", Goods).Replace("{重量}", Weight).Trim();
			return sCopyStr;
		}

		internal bool setFormatKDMan( string newFormat)
		{
			try
			{
				// Full-width braces become ASCII braces, and spaces just inside braces are
				// dropped, so "｛ 电话 ｝" becomes "{电话}" and matches the placeholder.
				newFormat = newFormat.Replace("｛", "{").Replace("｝", "}");
				newFormat = newFormat.Replace("{ ", "{").Replace(" }", "}");
				string iniPath = VALVOZOConst.ConfigINIXMLFile;
				if (!System.IO.File.Exists(iniPath))
				{
					// An empty file is created when none exists; Dispose closes the handle before
					// the helper opens the path.
					System.IO.File.CreateText(iniPath).Dispose();
				}

				RenvaNo.VALVOZOHelper.IniXmlHelper iniFile = new RenvaNo.VALVOZOHelper.IniXmlHelper(iniPath);
				iniFile.IniWrite("UserData", "KDADDRESS_FORMAT", newFormat);
				// The static template changes only after the write succeeds; any exception leaves
				// it unchanged and returns false.
				User_KDAddress_Format = newFormat;
				iniFile = null;
			}
			catch { return false; }
			return true;
		}

		internal string getFormatKDMan()
		{
			if (User_KDAddress_Format == null)
			{
				RenvaNo.VALVOZOHelper.IniXmlHelper iniFile = new RenvaNo.VALVOZOHelper.IniXmlHelper(VALVOZOConst.ConfigINIXMLFile);
				// Falls back to KDADDRESS_FORMAT when the file holds no saved template.
				User_KDAddress_Format = iniFile.IniReadValue("UserData", "KDADDRESS_FORMAT", KDADDRESS_FORMAT);
				iniFile = null;
			}
			return User_KDAddress_Format;

		}
	}
}
