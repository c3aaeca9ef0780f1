/*
 * Reads and writes rows of the local contact table. Each person is keyed by PersonID, and for
 * lookups by the pair of name and phone within the logged-in user's UserID. Instance methods
 * (Update, Insert, InsertWithCommand, Delete) write the fields inherited from LocalPerson. Static
 * methods build SQL text or call DbAccess and DBDAO helpers, then map result rows back into
 * LocalPerson objects by column name or by column position. Many queries read
 * VALVOZOConst.LoginUser, so a user must be logged in before they run. EnterPerson ties these
 * together: it looks a person up by name and phone, inserts and caches the person if absent, and
 * otherwise hands back the stored group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelbeTia.DB;
using System.Data;

using VelbeTia;
using RenvaNo.VALVOZOHelper;

using System.Data.SqlClient;

using RenvaNo;


namespace VelbeTia.DAO
{
    class LocalPersonDAO : LocalPerson
    {
        public LocalPersonDAO()
        {
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil. A null stays null, and string.Format then writes it as an empty string.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        internal static System.Data.DataTable loadUserLocalPerson(long userID)
        {
            // userID is formatted straight into the text as a number; every row for that user
            // comes back as the first table of the result.
            string str = string.Format("select * from {0} where {1}={2}", DB_TABLENAME, F_USERID, userID);
            return DbAccess.ExecuteSQLForQuery(str).Tables[0];
        }

        internal int Update()
        {
            // A positive PersonID marks a stored row, which is updated in place by id; zero or
            // negative falls through to Insert, so a new object can be saved with the same call.
            // The update writes the object's own UserID and CompanyID, whereas Insert takes them
            // from the logged-in user.
            if (this.PersonID > 0)
            {
                return DbAccess.Update(DB_TABLENAME,
                    new string[] { F_PERSONNAME, F_PHONE, F_PINYINCODE, F_REMARK, F_COMPANY, F_ADDRESS, F_QQ, F_WANG, F_USERID, F_COMPANYID, F_GROUP },
                    new object[] { this.PersonName, this.Phone, this.PYinCode, this.Remark, this.Company, this.Address, this.QQ, this.Wang, this.UserID, this.CompanyID, this.Group },
                    string.Format("{0}={1}", LocalPerson.F_PERSONID, this.PersonID));
            }
            else
                return Insert();
        }
        internal int Insert()
        {
            // New rows start with a receive count of 0 and the current time as recent time, as
            // text in yyyy-MM-dd HH:mm:ss form; PersonID is not among the written columns.
            return DbAccess.Insert(DB_TABLENAME,
                new string[] { F_PERSONNAME, F_PHONE, F_PINYINCODE, F_QQ, F_WANG, F_COMPANY, F_ADDRESS, F_REMARK, F_COUNTALL, F_RECENTTIME, F_USERID, F_COMPANYID ,F_GROUP},
                new object[] { this.PersonName, this.Phone, this.PYinCode, this.QQ, this.Wang, this.Company, this.Address, this.Remark, 0, System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), VALVOZOConst.LoginUser.UserID, VALVOZOConst.LoginUser.CompanyID,this.Group });
        }

        /// <summary>
        /// Re-groups packages, not contacts: it sets the group column of the package table for
        /// every package of the logged-in user's company whose receiver and phone match. The column
        /// names come from LocalPerson's constants plus Package.F_RECEIVER, so they must name the
        /// same columns in the package table.
        /// </summary>
        internal static void Change2Group(string sGroup, string personName, string phone)
        {
            int execFlg = DbAccess.ExecuteSQL(string.Format("update {0} set {1}='{2}' where {3}={4} and {5}='{6}' and {7}='{8}'",
                PackageDAO.DB_TABLENAME,
                F_GROUP, EscapeSql(sGroup),
                F_COMPANYID, VALVOZOConst.LoginUser.CompanyID,
                Package.F_RECEIVER, EscapeSql(personName),
                F_PHONE, EscapeSql(phone)));
            // The affected count is only written to the console; zero matches is not an error.
            if (execFlg > 0)
                Console.WriteLine(string.Format("修改用户包裹分组{0}条!", execFlg));
        }

        /// <summary>
        /// Maps a row by column name, so column order does not matter but every named column must
        /// exist. DBNull becomes an empty string for the text fields, while the three id columns go
        /// through long.Parse and throw FormatException when null or empty.
        /// </summary>
        internal static LocalPerson DataRow2Obj(DataRow dataRow)
        {
            LocalPerson p = new LocalPerson();
            p.PersonName = dataRow[string.Format("{0}", F_PERSONNAME)].ToString();
            p.PYinCode = dataRow[string.Format("{0}", F_PINYINCODE)].ToString();
            p.Phone = dataRow[string.Format("{0}", F_PHONE)].ToString();
            p.QQ = dataRow[string.Format("{0}", F_QQ)].ToString();
            p.Wang = dataRow[string.Format("{0}", F_WANG)].ToString();
            p.Remark = dataRow[string.Format("{0}", F_REMARK)].ToString();
            p.Group = dataRow[string.Format("{0}", F_GROUP)].ToString();
            p.Address = dataRow[string.Format("{0}", F_ADDRESS)].ToString();
            p.Company = dataRow[string.Format("{0}", F_COMPANY)].ToString();
            p.CountReceive = dataRow[string.Format("{0}", F_COUNTALL)].ToString();
            if (string.IsNullOrEmpty(dataRow[string.Format("{0}", F_RECENTTIME)].ToString()))
                p.RecentTime = string.Empty;
            else p.RecentTime = dataRow[string.Format("{0}", F_RECENTTIME)].ToString();
            p.UserID =long.Parse(dataRow[string.Format("{0}", F_USERID)].ToString());
            p.CompanyID = long.Parse(dataRow[string.Format("{0}", F_COMPANYID)].ToString());
            p.PersonID= long.Parse(dataRow[string.Format("{0}", F_PERSONID)].ToString());
            return p;
        }

        /// <summary>
        /// Reverse of DataRow2Obj; the row's table must contain every named column.
        /// </summary>
        internal static void Object2DataRow(LocalPerson person, DataRow dataRow)
        {
            dataRow[string.Format("{0}", F_PERSONNAME)] = person.PersonName;
            dataRow[string.Format("{0}", F_PINYINCODE)] = person.PYinCode;
            dataRow[string.Format("{0}", F_PHONE)] = person.Phone;
            dataRow[string.Format("{0}", F_QQ)] = person.QQ;
            dataRow[string.Format("{0}", F_WANG)] = person.Wang;
            dataRow[string.Format("{0}", F_REMARK)] = person.Remark;
            dataRow[string.Format("{0}", F_GROUP)] = person.Group;
            dataRow[string.Format("{0}", F_ADDRESS)] = person.Address;
            dataRow[string.Format("{0}", F_COMPANY)] = person.Company;
            dataRow[string.Format("{0}", F_COUNTALL)] =person.CountReceive;
            // An empty RecentTime is replaced by the current time in yyyy-MM-dd HH:mm:ss form, so
            // a row written from a fresh object always carries a recent time.
            if (string.IsNullOrEmpty(person.RecentTime))
                dataRow[string.Format("{0}", F_RECENTTIME)] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            else dataRow[string.Format("{0}", F_RECENTTIME)] = person.RecentTime; 
            dataRow[string.Format("{0}", F_USERID)] = person.UserID;
            dataRow[string.Format("{0}", F_COMPANYID)] = person.CompanyID;
            dataRow[string.Format("{0}", F_PERSONID)] = person.PersonID;
        }

        /// <summary>
        /// Same insert as Insert but through a caller-supplied command, so it runs on that
        /// command's connection and transaction. Unlike Insert it does not write the group column,
        /// and it passes the time as a DateTime rather than as text.
        /// </summary>
        internal int InsertWithCommand(IDbCommand command)
        {
            // 收货人，电话，拼音码，QQ,旺旺,公司,地址,备注,累计收货，最近收货时间，站点ID,公司ID 
            return DbAccess.InsertWithCommand(DB_TABLENAME,
                new string[] { F_PERSONNAME, F_PHONE, F_PINYINCODE, F_QQ, F_WANG, F_COMPANY, F_ADDRESS, F_REMARK, F_COUNTALL, F_RECENTTIME, F_USERID, F_COMPANYID },
                new object[] { PersonName, Phone, PYinCode, QQ, Wang, Company, Address, Remark, 0, DateTime.Now, VALVOZOConst.LoginUser.UserID, VALVOZOConst.LoginUser.CompanyID },command);
        }

        /// <summary>
        /// Cache behind PersonGroups; only loadGroups fills it, and only when the query returns
        /// rows. Nothing here clears it.
        /// </summary>
        private static List<string> personGroups = null;
        public static List<string> PersonGroups
        {
            get
            {
                // Until a load returns rows, every read runs the query again; once filled, the
                // cached list is returned and later group changes in the table are not seen.
                if (personGroups == null)
                    return loadGroups();
                else return personGroups;
            }
            private set
            {
            }
        }

        public static List<string> loadGroups()
        {
            // Selects the distinct group values of the logged-in user's contacts, sorted by group;
            // a null group column shows up as an empty string in the list.
            DataSet ds = DbAccess.ExecuteSQLForQuery(string.Format("select distinct {0} from {1} where {2}={3} order by {4}", F_GROUP, DB_TABLENAME,F_USERID, VALVOZOConst.LoginUser.UserID, F_GROUP));
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                personGroups = new List<string>();
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    personGroups.Add(ds.Tables[0].Rows[i][0].ToString());

                return personGroups;
            }
            else
                return new List<string>() { "VIP客户", "黑名单" };
        }

        internal static LocalPerson loadByPersonID(long personId)
        {
            LocalPerson lPerson = null;
            // A non-positive id returns null without a query.
            if (personId > 0)
            {
                // The id is passed as text with a number field type, and JoinCondition gets an
                // empty base condition and the sqlserver dialect name.
                FilterParam whereCode = new FilterParam(F_PERSONID,personId.ToString(),FilterParam.FieldType.Number,FilterParam.SQLOperator.Equal,"or");
                string whereStr = whereCode.JoinCondition("","sqlserver");
                DataSet ds = DbAccess.Select(DB_TABLENAME,
                    new string[] { F_PERSONID, F_PERSONNAME, F_PHONE, F_PINYINCODE, F_QQ, F_WANG, F_COMPANY, F_ADDRESS, F_REMARK, F_USERID, F_COMPANYID ,F_GROUP , F_RECENTTIME, F_COUNTALL },
                    whereStr);
                // Only the first row is read, by position: indexes 0 to 13 follow the column array
                // above, so reordering that array means changing every index below.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    lPerson = new LocalPerson();
                    lPerson.PersonID = long.Parse(ds.Tables[0].Rows[0][0].ToString());
                    lPerson.PersonName = ds.Tables[0].Rows[0][1].ToString();
                    lPerson.Phone = ds.Tables[0].Rows[0][2].ToString();
                    lPerson.PYinCode = ds.Tables[0].Rows[0][3].ToString();
                    lPerson.QQ = ds.Tables[0].Rows[0][4].ToString();
                    lPerson.Wang = ds.Tables[0].Rows[0][5].ToString();
                    lPerson.Company = ds.Tables[0].Rows[0][6].ToString();
                    lPerson.Address = ds.Tables[0].Rows[0][7].ToString();
                    lPerson.Remark = ds.Tables[0].Rows[0][8].ToString();
                    lPerson.UserID = long.Parse(ds.Tables[0].Rows[0][9].ToString());
                    lPerson.CompanyID = long.Parse(ds.Tables[0].Rows[0][10].ToString());
                    lPerson.Group = ds.Tables[0].Rows[0][11].ToString();
                    lPerson.RecentTime =ds.Tables[0].Rows[0][12].ToString();
                    lPerson.CountReceive = ds.Tables[0].Rows[0][13].ToString();
                }
                ds = null;
            }
            return lPerson;
        }

        public int Delete()
        {
            return DbAccess.Delete(DB_TABLENAME, string.Format("{0}={1}", F_PERSONID, PersonID));
        }

        public static void EnterPerson(string pPersonName,string pPhone,out string sGroup)
        {
            // sGroup is always assigned. It is empty when the name or phone is missing or when the
            // person is new, and otherwise it is the stored group of the existing contact.
            sGroup = string.Empty;
            if (string.IsNullOrEmpty(pPersonName) || string.IsNullOrEmpty(pPhone))
                return;
            LocalPerson lp = LocalPersonDAO.loadByPersonNameAndPhone(pPersonName, pPhone);
            if (lp == null)
            {
                LocalPersonDAO lpDAO = new LocalPersonDAO();
                lpDAO.PersonName = pPersonName;
                lpDAO.Phone = pPhone;
                // Pinyin initials of the name are stored so SearchByReceiverKey can match on them.
                lpDAO.PYinCode = RenvaNo.VALVOZOHelper.PinYinHelper.ChineseToPinYinFirster(pPersonName);
                lpDAO.Insert();
                // Runs after Insert, so the cache receives the object that was just written.
                LocalPersonCache.getInstance().updateCache(lpDAO);
            }
            else sGroup = lp.Group;
        }

        /// <summary>
        /// Adds n to the receive count and sets the recent time to now for the logged-in user's
        /// contact with this name and phone; e.g. with n = 1 a count of 5 becomes 6. If no contact
        /// matches, no row is changed and nothing is inserted.
        /// </summary>
        internal static void UpdateRecentInfo(string pPersonName, string pPhone, int n = 1)
        {
            string sTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            string sql = string.Empty;
            // The date literal is wrapped per database: convert(datetime, ...) for sqlserver, a
            // plain quoted string for mysql, and cdate(...) for any other type name. The type name
            // is compared in lower case, so SqlServer and SQLSERVER pick the same branch.
            if(VALVOZOConst.DataBaseType.ToLower()=="sqlserver")
                sql = string.Format("update {0} set {1}={2}+{3},{4}=convert(datetime,'{5}') ", DB_TABLENAME, F_COUNTALL, F_COUNTALL, n, F_RECENTTIME, sTime) +
                string.Format("where {0}='{1}' and {2}='{3}' and {4}={5}",
                    F_PERSONNAME, EscapeSql(pPersonName), F_PHONE, EscapeSql(pPhone), F_USERID, VALVOZOConst.LoginUser.UserID);
            else if(VALVOZOConst.DataBaseType.ToLower()=="mysql")
            sql = string.Format("update {0} set {1}={2}+{3},{4}='{5}' ", DB_TABLENAME, F_COUNTALL, F_COUNTALL, n, F_RECENTTIME, sTime) +
                string.Format("where {0}='{1}' and {2}='{3}' and {4}={5}",
                    F_PERSONNAME, EscapeSql(pPersonName), F_PHONE, EscapeSql(pPhone), F_USERID, VALVOZOConst.LoginUser.UserID);
            else
                sql = string.Format("update {0} set {1}={2}+{3},{4}=cdate('{5}') ", DB_TABLENAME, F_COUNTALL, F_COUNTALL, n, F_RECENTTIME, sTime) +
                string.Format("where {0}='{1}' and {2}='{3}' and {4}={5}",
                    F_PERSONNAME, EscapeSql(pPersonName), F_PHONE, EscapeSql(pPhone), F_USERID, VALVOZOConst.LoginUser.UserID);
            // Runs outside a transaction, and the affected row count is discarded.
            DbAccess.ExecuteSQLNoTrans(sql);
        }


        internal static int DeleteByPersonID(string sId)
        {
            // Whitespace-only ids return 0 without touching the database. A null id throws at
            // Trim, and non-numeric text throws FormatException in long.Parse, which accepts
            // surrounding spaces.
            if (sId.Trim().Length == 0)
                return 0;
            else
            {//删除本地人员联系人
                LocalPersonDAO person = new LocalPersonDAO();
                person.PersonID = long.Parse(sId);
                return person.Delete();
            }
        }

        public static LocalPerson loadByPersonNameAndPhone(string pPersonName, string pPhone)
        {
            LocalPerson lPerson = null;
            // Only the name is checked for emptiness; a null phone is written as an empty literal
            // and then matches rows whose phone is empty.
            if (!string.IsNullOrEmpty(pPersonName))
            {
                string whereStr = string.Format("{0}='{1}' and {2}='{3}' and {4}={5} ",
                    F_PERSONNAME, EscapeSql(pPersonName), F_PHONE, EscapeSql(pPhone), F_USERID, VALVOZOConst.LoginUser.UserID);
                DataSet ds = DbAccess.Select(DB_TABLENAME,
                    new string[] { F_PERSONID, F_PERSONNAME, F_PHONE, F_PINYINCODE, F_QQ, F_WANG, F_COMPANY, F_ADDRESS, F_REMARK, F_USERID, F_COMPANYID, F_GROUP, F_RECENTTIME, F_COUNTALL },
                    whereStr);
                // Returns null when nothing matches, and with several matches the first returned
                // row wins. Column positions follow the array above, as in loadByPersonID.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    lPerson = new LocalPerson();
                    lPerson.PersonID = long.Parse(ds.Tables[0].Rows[0][0].ToString());
                    lPerson.PersonName = ds.Tables[0].Rows[0][1].ToString();
                    lPerson.Phone = ds.Tables[0].Rows[0][2].ToString();
                    lPerson.PYinCode = ds.Tables[0].Rows[0][3].ToString();
                    lPerson.QQ = ds.Tables[0].Rows[0][4].ToString();
                    lPerson.Wang = ds.Tables[0].Rows[0][5].ToString();
                    lPerson.Company = ds.Tables[0].Rows[0][6].ToString();
                    lPerson.Address = ds.Tables[0].Rows[0][7].ToString();
                    lPerson.Remark = ds.Tables[0].Rows[0][8].ToString();
                    lPerson.UserID = long.Parse(ds.Tables[0].Rows[0][9].ToString());
                    lPerson.CompanyID = long.Parse(ds.Tables[0].Rows[0][10].ToString());
                    lPerson.Group = ds.Tables[0].Rows[0][11].ToString();
                    lPerson.RecentTime = ds.Tables[0].Rows[0][12].ToString();
                    lPerson.CountReceive = ds.Tables[0].Rows[0][13].ToString();
                }
                ds = null;
            }
            return lPerson;
        }

        public static int CountAll()
        {
            // Counts only the logged-in user's contacts.
            return DBDAO.CountTableRows(DB_TABLENAME, string.Format(" {0}={1} ", F_USERID, VALVOZOConst.LoginUser.UserID));
        }
        /// <summary>
        /// 更新备注
        /// </summary>
        /// <param name="lstIDs">联系人ID列表</param>
        /// <param name="sFieldValue">备注</param>
        /// <returns></returns>
        public static int UpdateRemark(List<string> lstIDs, string sFieldValue)
        { return DBDAO.UpdateField(lstIDs, DB_TABLENAME, F_PERSONID, F_REMARK, sFieldValue, true); }

        /// <summary>
        /// Matches the key anywhere in the name or its pinyin initials, limited to the logged-in
        /// user. Each hit comes back as name$phone, e.g. name A with phone 123 gives A$123. An
        /// empty or null key returns an empty list without a query.
        /// </summary>
        public static List<string> SearchByReceiverKey(string key)
        {
            List<string> results = new List<string>();
            if (String.IsNullOrEmpty(key))
                return results;//返回空集
            string res = string.Empty;
            FilterParam fp = new FilterParam(new string[] { F_PERSONNAME, F_PINYINCODE}, key, FilterParam.FieldType.String, FilterParam.SQLOperator.Contains, "or");
            string whereStr = fp.JoinCondition(string.Format(" {0}={1} ", F_USERID, VALVOZOConst.LoginUser.UserID), "sqlserver");
            DataSet ds = DbAccess.Select(DB_TABLENAME,
                new string[] { F_PERSONNAME, F_PHONE },
                whereStr);
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                res = ds.Tables[0].Rows[i][0].ToString() + "$" + ds.Tables[0].Rows[i][1].ToString();//personName$phone
                results.Add(res);
            }
            return results;
        }

        /// <summary>
        /// Same as SearchByReceiverKey, but the key is matched only inside the phone.
        /// </summary>
        public static List<string> SearchByPhoneKey(string key)
        {
            List<string> results = new List<string>();
            if (String.IsNullOrEmpty(key))
                return results;//返回空集
            string res = string.Empty;
            FilterParam fp = new FilterParam(new string[] { F_PHONE}, key, FilterParam.FieldType.String, FilterParam.SQLOperator.Contains, "or");
            string whereStr = fp.JoinCondition(string.Format(" {0}={1} ", F_USERID, VALVOZOConst.LoginUser.UserID), "sqlserver");
            DataSet ds = DbAccess.Select(DB_TABLENAME,
                new string[] { F_PERSONNAME, F_PHONE },
                whereStr);
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                res = ds.Tables[0].Rows[i][0].ToString() + "$" + ds.Tables[0].Rows[i][1].ToString();//personName$phone
                results.Add(res);
            }
            return results;
        }

        internal static bool PersonNameAndPhoneExist(string personName, string phone,IDbCommand command)
        {
            // Overwrites the CommandText of the caller's command and runs it there, so the check
            // sees that command's connection and transaction. Placeholders {5} and {6} hold the
            // user filter, which comes first in the text.
            command.CommandText = string.Format("select COUNT(*) from {0} where {5}={6} and {1}='{2}' and {3}='{4}' ",
                DB_TABLENAME, F_PERSONNAME, EscapeSql(personName), F_PHONE, EscapeSql(phone), F_USERID, VALVOZOConst.LoginUser.UserID);
            int flg=int.Parse(command.ExecuteScalar().ToString()); 
            // A count above zero means at least one contact with this name and phone exists for
            // the user.
            return flg > 0;
        }

        /// <summary>
        /// This overload returns the matching contact or null rather than a bool, so callers test
        /// the result for null.
        /// </summary>
        internal static LocalPerson PersonNameAndPhoneExist(string personName, string phone)
        {
            return LocalPersonDAO.loadByPersonNameAndPhone(personName, phone);
        }
    }
}
