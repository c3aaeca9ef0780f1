/*
 * Reads and writes SendPackage rows through DbAccess and DBDAO, and most statements add a UserID
 * or CompanyID condition for the logged-in user. Save chooses Update or Insert by PackageID; both
 * check the owner, then buildColValPairs flattens the object into parallel column and value
 * arrays. Reads use FillBeanSelectFields and FillBeanFromDataSet, whose column order must stay
 * aligned. State changes and deletions by id list check the ids before putting them into SQL, and
 * string values are quote-doubled by escapeSql. Managers act on their whole company, while other
 * users act only on their own rows. UserLocalTable is a separate static cache of the user's
 * recipients.
 */
using System;
using System.Collections.Generic;
using System.Data;
using VelbeTia.DB;

namespace VelbeTia.DAO
{
	class SendPackageDAO : SendPackage
	{

		/// <summary>
		/// Static, so every instance shares one recipient table. It is queried on first read,
		/// ordered by PersonName, and stays null if no DataSet comes back, so the next read tries
		/// again.
		/// </summary>
		static DataTable _userLocalTable = null;
		public SendPackageDAO()
		{
		}
		public DataTable UserLocalTable
		{
			get
			{
				if (_userLocalTable == null)
				{
					DataSet ds = DbAccess.ExecuteSQLForQuery(string.Format("select * from {0} where {1}={2} order by {3}",
						LocalPerson.DB_TABLENAME, LocalPerson.F_USERID, VALVOZOConst.LoginUser.UserID, LocalPerson.F_PERSONNAME));
					if (ds != null)
						_userLocalTable = ds.Tables[0];
				}
				return SendPackageDAO._userLocalTable;
			}
			set
			{
				SendPackageDAO._userLocalTable = value;
			}
		}
		public static void ReloadUserLocalTable()
		{
			// Clears the cached table, so the next UserLocalTable read queries the database again.
			SendPackageDAO._userLocalTable = null;
		}

		private static string escapeSql(string value)
		{
			// Doubles single quotes so the value can sit inside a quoted SQL literal.
			return value == null ? null : value.Replace("'", "''");
		}

		private static bool isIdList(string value)
		{
			// Accepts only digits, commas and spaces, so "3, 17" passes and "3;x" fails; an empty
			// string also passes.
			foreach (char c in value)
			{
				if (!char.IsDigit(c) && c != ',' && c != ' ') return false;
			}
			return true;
		}

		internal static int Update(SendPackage sendPkg)
		{
			// Only a saved package (PackageID of 1 or more) can be updated, and its UserID must
			// match the login before any column is built.
			if (sendPkg == null || sendPkg.PackageID < 1)
			{
				throw new System.ArgumentNullException("SendPackage找不到更新对象!");
			}
			if (sendPkg.UserID != VALVOZOConst.LoginUser.UserID)
			{
				throw new System.Exception(string.Format("用户ID({0})与登录用户信息不匹配!", sendPkg.UserID));
			}
			string[] arrCol = null;
			object[] arrValue = null;
			buildColValPairs(sendPkg, out arrCol, out arrValue);

			// The row is chosen by PackageID alone.
			return DbAccess.Update(SendPackage.DB_TABLENAME, arrCol, arrValue,
				string.Format(" {0}={1} ", SendPackage.F_PACKAGEID, sendPkg.PackageID));
		}

		internal static int Insert(SendPackage sendPkg)
		{

			// PackageID is not among the columns that buildColValPairs fills, so it is not written
			// here.
			if (sendPkg == null) throw new System.Data.NoNullAllowedException("SendPackage新增对象为空!");
			if (sendPkg.UserID != VALVOZOConst.LoginUser.UserID)
			{
				throw new System.Exception(string.Format("用户ID({0})与登录用户信息不匹配!", sendPkg.UserID));
			}
			string[] arrCol = null;
			object[] arrValue = null;
			buildColValPairs(sendPkg, out arrCol, out arrValue);
			return DbAccess.Insert(SendPackage.DB_TABLENAME, arrCol, arrValue);

		}

		private static void buildColValPairs(SendPackage sendPkg, out string[] arrCol, out object[] arrValue)
		{
			// Runs before any array is built, so a package of another company throws from both
			// Insert and Update.
			if (sendPkg.CompanyID != VALVOZOConst.LoginUser.CompanyID)
			{
				throw new System.Exception("不能添加非自方单位的代寄包裹数据！");
			}

			// 25 is the number of columns filled below, and PackageID is not among them; adding a
			// column means raising this count.
			int iCount = 25;
			int _index = 0;
			arrCol = new string[iCount];
			arrValue = new object[iCount];

			arrCol[_index] = SendPackage.F_ADDRESS;
			arrValue[_index] = sendPkg.Address;
			_index++;

			arrCol[_index] = SendPackage.F_CITY;
			arrValue[_index] = sendPkg.City;
			_index++;

			arrCol[_index] = SendPackage.F_COMPANY;
			arrValue[_index] = sendPkg.Company;
			_index++;

			arrCol[_index] = SendPackage.F_COMPANYID;
			arrValue[_index] = sendPkg.CompanyID;
			_index++;

			arrCol[_index] = SendPackage.F_EXPRESS;
			arrValue[_index] = sendPkg.Express;
			_index++;

			arrCol[_index] = SendPackage.F_EXPRESSNO;
			arrValue[_index] = sendPkg.ExpressNO;
			_index++;

			arrCol[_index] = SendPackage.F_FEEEXPRESS;
			arrValue[_index] = sendPkg.FeeExpress;
			_index++;

			arrCol[_index] = SendPackage.F_FEETOTAL;
			arrValue[_index] = sendPkg.FeeTotal;
			_index++;

			arrCol[_index] = SendPackage.F_GOODS;
			arrValue[_index] = sendPkg.Goods;
			_index++;

			arrCol[_index] = SendPackage.F_INSUREFEE;
			arrValue[_index] = sendPkg.InsureFee;
			_index++;

			arrCol[_index] = SendPackage.F_INSUREVALUE;
			arrValue[_index] = sendPkg.InsureValue;
			_index++;

			arrCol[_index] = SendPackage.F_OPERATOR;
			arrValue[_index] = sendPkg.Operator;
			_index++;

			arrCol[_index] = SendPackage.F_PHONE;
			arrValue[_index] = sendPkg.Phone;
			_index++;

			arrCol[_index] = SendPackage.F_PINYINCODE;
			// Reads through the ReceiverPYinCode getter, so an empty stored code is written as one
			// derived from Receiver.
			arrValue[_index] = sendPkg.ReceiverPYinCode;
			_index++;

			arrCol[_index] = SendPackage.F_PROVINCE;
			arrValue[_index] = sendPkg.Province;
			_index++;

			arrCol[_index] = SendPackage.F_RECEIVER;
			arrValue[_index] = sendPkg.Receiver;
			_index++;

			arrCol[_index] = SendPackage.F_REMARK;
			arrValue[_index] = sendPkg.Remark;
			_index++;

			arrCol[_index] = SendPackage.F_SENDER;
			arrValue[_index] = sendPkg.Sender;
			_index++;

			arrCol[_index] = SendPackage.F_SENDERADDRESS;
			arrValue[_index] = sendPkg.SenderAddress;
			_index++;

			arrCol[_index] = SendPackage.F_SENDERPHONE;
			arrValue[_index] = sendPkg.SenderPhone;
			_index++;

			arrCol[_index] = SendPackage.F_SENDTIME;
			arrValue[_index] = sendPkg.SendTime;
			_index++;

			arrCol[_index] = SendPackage.F_STATE;
			arrValue[_index] = sendPkg.State;
			_index++;

			arrCol[_index] = SendPackage.F_TOWN;
			arrValue[_index] = sendPkg.Town;
			_index++;

			arrCol[_index] = SendPackage.F_WEIGHT;
			arrValue[_index] = sendPkg.Weight;
			_index++;

			arrCol[_index] = SendPackage.F_USERID;
			arrValue[_index] = sendPkg.UserID;
		}

	

		internal static SendPackage loadByPackageID(long packageID)
		{
			SendPackage rst = null;
			if (packageID > 0)
			{
				// The company condition makes another company's package return null, the same as a
				// missing one.
				string sqlWhere = string.Format(" {0}={1} and {2}={3}", SendPackage.F_PACKAGEID, packageID, SendPackage.F_COMPANYID, VALVOZOConst.LoginUser.CompanyID);
				DataSet ds = DbAccess.Select(SendPackage.DB_TABLENAME, FillBeanSelectFields(), sqlWhere);
				if (ds.Tables[0].Rows.Count > 0)
				{
					// Only the first row is read.
					rst = FillBeanFromDataSet(rst, ds);
				}
				ds = null;
			}
			return rst;
		}
		//保存包裹，新增/更新
		internal static bool Save(SendPackage sendPackage, out string Msg)
		{
			int iR = -1;
			Msg = string.Empty;
			// Positive ids update without checking the express number; a new package is rejected
			// when its express number already exists in the company.
			if (sendPackage.PackageID > 0)
			{
				iR = Update(sendPackage);
			}
			else
			{
				if (ExpressNOHaveExist(sendPackage.ExpressNO))
				{
					Msg = string.Format("物流单号不能重复，已经存在单号({0})的记录", sendPackage.ExpressNO);
					return false;
				}
				iR = Insert(sendPackage);
				// Exceptions from Update or Insert propagate, and the result is true only when at
				// least one row was affected.
				if(iR<0)Msg="未知系统错误";
			}

			return iR > 0;
		}

		private static bool ExpressNOHaveExist(string expressNO)
		{
			//判断本单位内单号是否重复
			string sql = string.Format("select {0} from {1} where {2}='{3}' and  {4}={5}",
				SendPackage.F_EXPRESSNO, SendPackage.DB_TABLENAME, SendPackage.F_EXPRESSNO, escapeSql(expressNO), SendPackage.F_COMPANYID,VALVOZOConst.LoginUser.CompanyID );
			// Any non-null result counts as an existing number.
			object obj = DbAccess.ExecuteSQLForScale(sql);
			if (obj == null)
			{
				return false;
			}
			else return true;

		}

		private static String[] FillBeanSelectFields()
		{
			// This order sets the index each column has in FillBeanFromDataSet: 26 fields, with
			// PackageID at 0 and CompanyID at 25.
			return new string[] { SendPackage.F_PACKAGEID, SendPackage.F_EXPRESS, SendPackage.F_EXPRESSNO, SendPackage.F_STATE,SendPackage.F_FEEEXPRESS,
				SendPackage.F_FEETOTAL,SendPackage.F_GOODS,SendPackage.F_WEIGHT,SendPackage.F_INSUREFEE,SendPackage.F_INSUREVALUE,
				SendPackage.F_RECEIVER,SendPackage.F_COMPANY,SendPackage.F_PINYINCODE,SendPackage.F_PHONE, SendPackage.F_PROVINCE,SendPackage.F_CITY, SendPackage.F_TOWN,
				SendPackage.F_ADDRESS,SendPackage.F_SENDTIME,SendPackage.F_OPERATOR,SendPackage.F_SENDER,SendPackage.F_SENDERPHONE,SendPackage.F_SENDERADDRESS, SendPackage.F_REMARK,
				SendPackage.F_USERID,SendPackage.F_COMPANYID};
		}


		/// <summary>
		/// 统计代寄包裹
		/// </summary>
		/// <param name="loginUser"></param>
		/// <returns></returns>
		internal static object CountAll(UserInfo loginUser)
		{
			if (loginUser == null) throw new Exception("会员登录信息不全!");
			string sWhere = " {0}={1} ";
			// The initial pattern is always overwritten: managers count their company's packages,
			// and other users count their own.
			if (loginUser.LoginLevel == UserInfo.LEVEL_MANAGE)
				sWhere = string.Format(" {0}={1}", SendPackage.F_COMPANYID, loginUser.CompanyID);
			else
				sWhere = string.Format(" {0}={1}", SendPackage.F_USERID, loginUser.UserID);

			return VelbeTia.DB.DBDAO.CountTableRows(SendPackage.DB_TABLENAME, sWhere);

		}

		private static SendPackage FillBeanFromDataSet(SendPackage Pkg, DataSet ds)
		{
			if (Pkg == null) Pkg = new SendPackage();
			string sCorsor = null;

			// Values are read by position from the first row. An empty fee cell becomes 0, but an
			// empty PackageID or State cell makes Parse throw.
			Pkg.PackageID = long.Parse(ds.Tables[0].Rows[0][0].ToString());
			Pkg.Express = ds.Tables[0].Rows[0][1].ToString();
			Pkg.ExpressNO = ds.Tables[0].Rows[0][2].ToString();
			Pkg.State =int.Parse(ds.Tables[0].Rows[0][3].ToString());

			sCorsor = ds.Tables[0].Rows[0][4].ToString();
			Pkg.FeeExpress = string.IsNullOrEmpty(sCorsor) ? 0 : float.Parse(sCorsor);

			sCorsor = ds.Tables[0].Rows[0][5].ToString();
			Pkg.FeeTotal = string.IsNullOrEmpty(sCorsor) ? 0 : float.Parse(sCorsor);

			Pkg.Goods = ds.Tables[0].Rows[0][6].ToString();
			Pkg.Weight = ds.Tables[0].Rows[0][7].ToString();

			sCorsor = ds.Tables[0].Rows[0][8].ToString();
			Pkg.InsureFee = string.IsNullOrEmpty(sCorsor) ? 0 : float.Parse(sCorsor);

			Pkg.InsureValue = ds.Tables[0].Rows[0][9].ToString();
			Pkg.Receiver = ds.Tables[0].Rows[0][10].ToString();
			Pkg.Company = ds.Tables[0].Rows[0][11].ToString();
			// Receiver is assigned first, so the setter can rebuild an empty stored code from it.
			Pkg.ReceiverPYinCode = ds.Tables[0].Rows[0][12].ToString();
			Pkg.Phone = ds.Tables[0].Rows[0][13].ToString();

			Pkg.Province = ds.Tables[0].Rows[0][14].ToString();
			Pkg.City = ds.Tables[0].Rows[0][15].ToString();
			Pkg.Town = ds.Tables[0].Rows[0][16].ToString();
			Pkg.Address = ds.Tables[0].Rows[0][17].ToString();

			Pkg.SendTime = ds.Tables[0].Rows[0][18].ToString();
			Pkg.Operator = ds.Tables[0].Rows[0][19].ToString();
			Pkg.Sender = ds.Tables[0].Rows[0][20].ToString();
			Pkg.SenderPhone = ds.Tables[0].Rows[0][21].ToString();
			Pkg.SenderAddress = ds.Tables[0].Rows[0][22].ToString();
			Pkg.Remark = ds.Tables[0].Rows[0][23].ToString();
			sCorsor = ds.Tables[0].Rows[0][24].ToString();
			Pkg.UserID = string.IsNullOrEmpty(sCorsor) ? 0 : long.Parse(sCorsor);

			sCorsor = ds.Tables[0].Rows[0][25].ToString();
			Pkg.CompanyID = string.IsNullOrEmpty(sCorsor) ? 0 : long.Parse(sCorsor);

			return Pkg;
		}

		//按包裹ID删除代寄包裹记录
		private static int Delete(long packageID)
		{
			// Has no ownership check of its own; the public overload checks company and role
			// before calling it.
			return DbAccess.Delete(SendPackage.DB_TABLENAME,
				string.Format(" {0}={1} ", SendPackage.F_PACKAGEID, packageID));
		}
		//删除代寄包裹记录，仅限本单位，非管理员仅限本人
		public static int Delete(SendPackage sendPackage)
		{
			// Returns 0 without deleting for null, for a package of another company, or, when a
			// non-manager calls it, for a package owned by another user.
			if (sendPackage == null) return 0;
			if (sendPackage.CompanyID != VALVOZOConst.LoginUser.CompanyID) return 0;
			if (VALVOZOConst.LoginUser.LoginLevel != UserInfo.LEVEL_MANAGE)
			{ //非管理员时，即便是同一公司的，也只能删自己的
				if (sendPackage.UserID != VALVOZOConst.LoginUser.UserID) return 0;
			}
			return Delete(sendPackage.PackageID);
		}
		/// <summary>
		/// 根据代寄包裹记录获取已使用过的快递公司信息
		/// </summary>
		/// <returns>快递公司信息</returns>
		public static string[] LoadExpressCompany()
		{
			// Selects the distinct, non-empty express companies this user has used, in descending
			// order; returns an empty array when there are none.
			string sql = string.Format("select distinct {0} from {1} where {2}={3} and {0}<>'' and {0} is not null order by {0} desc ", SendPackage.F_EXPRESS,
				SendPackage.DB_TABLENAME,  SendPackage.F_USERID, VALVOZOConst.LoginUser.UserID );
			System.Console.WriteLine(sql);
			DataSet ds = DbAccess.ExecuteSQLForQuery( sql);
			int rows = ds.Tables[0].Rows.Count;
			if (rows == 0)
			{
				return new string[0];
			}
			else
			{
				ds.Tables[0].Rows[0][0].ToString();
				string[] rstArr = new string[rows];
				for (int i = 0; i < rows; i++)
				{
					rstArr[i] = ds.Tables[0].Rows[i][0].ToString();
				}
				return rstArr;
			}
		}

		public static int CountAll() //获取代寄单数量
		{//管理员时，按单位来计数
			if (VALVOZOConst.LoginUser.LoginLevel != UserInfo.LEVEL_MANAGE)
				return DBDAO.CountTableRows(SendPackage.DB_TABLENAME,
					string.Format(" {0}={1} ", SendPackage.F_USERID, VALVOZOConst.LoginUser.UserID));
			else
				return DBDAO.CountTableRows(SendPackage.DB_TABLENAME,
					string.Format(" {0}={1} ", SendPackage.F_COMPANYID, VALVOZOConst.LoginUser.CompanyID));
		}

		public static int DeleteByPackageID(string sPackageIds, UserInfo user)
		{
			// Full-width commas become ASCII commas only when the first one is past position 0, so
			// "12，15" becomes "12,15".
			if (sPackageIds.IndexOf("，") > 0) sPackageIds = sPackageIds.Replace("，", ",");
			if (!isIdList(sPackageIds)) return 0;
			string sql;
			// Managers delete within their company and other users only their own rows; the
			// affected row count is returned.
			if(user.LoginLevel == UserInfo.LEVEL_MANAGE)
			sql = string.Format("delete from {0} where {1} in ({2}) and {3}={4}", SendPackage.DB_TABLENAME,
				SendPackage.F_PACKAGEID, sPackageIds, SendPackage.F_COMPANYID, user.CompanyID);
			else
				sql = string.Format("delete from {0} where {1} in ({2}) and {3}={4}", SendPackage.DB_TABLENAME,
				SendPackage.F_PACKAGEID, sPackageIds, SendPackage.F_USERID, user.UserID);
			return DbAccess.ExecuteSQLNoTrans(sql);
		}

		internal static int Set2StateByExpressNO(string sExpressNO, string DestState,out string ReturnMsg)
		{
			int iRet = 0;
			// Non-managers and non-numeric states get -1 with a message, and nothing changes.
			if (VALVOZOConst.LoginUser.LoginLevel != UserInfo.LEVEL_MANAGE)
			{
				ReturnMsg="非管理员不允许操作！";
				return -1;
			}
			long lDestState;
			if (!long.TryParse(DestState, out lDestState))
			{
				ReturnMsg = "状态值无效！";
				return -1;
			}
			ReturnMsg = string.Empty;
			string sql = string.Format("update {0} set {1}={2} where {3}={4} and {5}", SendPackage.DB_TABLENAME,
					SendPackage.F_STATE, lDestState, SendPackage.F_COMPANYID, VALVOZOConst.LoginUser.CompanyID, SendPackage.F_EXPRESSNO);
			// The statement is formatted in two passes: the first fills the table, columns and
			// company, and the second puts the escaped express number inside the quotes appended
			// here.
			sql = sql + " ='{0}'";
			iRet += DbAccess.ExecuteSQL(string.Format(sql,escapeSql(sExpressNO)));
			
			return iRet;
		}
		/// <summary>
		/// 置包裹标志
		/// </summary>
		/// <param name="idList"></param>
		/// <param name="DestState"></param>
		/// <param name="ReturnMsg"></param>
		/// <returns></returns>
		internal static int Set2State(List<string> idList, long DestState, out string ReturnMsg)
		{
			int iRet = 0;
			if (VALVOZOConst.LoginUser.LoginLevel != UserInfo.LEVEL_MANAGE)
			{
				ReturnMsg = "非管理员不允许操作！";
				return -1;
			}
			// All ids are checked before any update, so one bad id aborts the whole call with
			// nothing changed.
			foreach (string sId in idList)
			{
				long lId;
				if (!long.TryParse(sId, out lId))
				{
					ReturnMsg = "包裹ID无效！";
					return -1;
				}
			}
			ReturnMsg = string.Empty;
			string sql = string.Format("update {0} set {1}={2} where {3}={4} and {5}", SendPackage.DB_TABLENAME,
					SendPackage.F_STATE, DestState, SendPackage.F_COMPANYID, VALVOZOConst.LoginUser.CompanyID, SendPackage.F_PACKAGEID);
			sql = sql + " in({0})";
			#region 分批循环执行
			string sonIdList = string.Empty;
			// Walks the list backwards and sends a statement each time i reaches a multiple of 25.
			// With 30 ids, the first batch holds indices 29 to 25 (5 ids) and the second holds 24
			// to 0 (25 ids). Index 0 always flushes, so no id is left unsent, and an empty list
			// returns 0.
			for (int i = idList.Count - 1; i > -1; i--)
			{
				if (sonIdList.Length == 0) sonIdList = idList[i];
				else sonIdList = sonIdList + "," + idList[i];
				if (i % 25 == 0)
				{
					// The affected counts of all batches are summed.
					iRet += DbAccess.ExecuteSQL(string.Format(sql, sonIdList));
					sonIdList = "";
				}
			}
			#endregion

			return iRet;
		}

		public static int UpdateSignedByIDs(List<string> lstIDs, int state)
		{
			int countAll = 0;
			int rst = 0;
			string sql = string.Empty;
			foreach (string pkgID in lstIDs)
			{
				long lPkgID;
				// Non-numeric ids are skipped rather than failing the call, and each id gets its
				// own update limited to the login company.
				if (!long.TryParse(pkgID, out lPkgID)) continue;
				sql = string.Format("update {0} set {1}={2} where {3}={4} and {5}={6}",
					SendPackage.DB_TABLENAME, SendPackage.F_STATE, state, SendPackage.F_PACKAGEID, lPkgID, SendPackage.F_COMPANYID, VALVOZOConst.LoginUser.CompanyID );
				rst = DbAccess.ExecuteSQL(sql);
				// Only positive counts are added to the total.
				if (rst > 0) countAll += rst;
			}
			return countAll;
		}
	}
}
