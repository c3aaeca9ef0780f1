/*
 * Reads dictionary entries for one dictionary code from the UserDictConfig table, at company, user
 * or system scope, into UserDictionary objects. The three readers all funnel into getList and pass
 * -1 for the scope they do not filter on. System entries are the company-scoped entries with
 * CompanyID 0. UserDictionary carries the table and column names and one property per column.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelbeTia.DB;
using System.Data;


namespace VelbeTia.DAO
{
    /// <summary>
    /// 用户字典静态方法集
    /// </summary>
    class UserDictConfigDAO
    {


        /// <summary>
        /// 读取公司自己的字典项
        /// </summary>
        /// <returns></returns>
        internal static List<UserDictionary> getCompanyDicts(string sDictCode, long CompanyID)
        {
            // Passing -1 as the user leaves only the CompanyID condition.
            return getList(sDictCode, CompanyID, -1);   

        }
        /// <summary>
        /// 读取用户自己的字典项
        /// </summary>
        /// <returns></returns>
        internal static List<UserDictionary> getUserDicts(string sDictCode, long UserID)
        {

            return getList(sDictCode, -1, UserID);
        }
        /// <summary>
        /// 读取系统默认的字典项
        /// </summary>
        /// <returns></returns>
        internal static List<UserDictionary> getSystemDicts(string sDictCode)
        {
            // System entries are read as the company with ID 0.
            return getCompanyDicts(sDictCode, 0);
        }


        private static List<UserDictionary> getList(string sDictCode, long companyID, long userID)
        {
            List<UserDictionary> lstRetr = new List<UserDictionary>();

            string sWhere = null;
            // With both IDs non-negative, both conditions apply. With only the company ID
            // non-negative, that condition alone applies. Otherwise only UserID is used, even when
            // it is -1; getList(code, -1, -1) filters on UserID=-1.
            if(userID>-1&&companyID>-1)
                sWhere= string.Format(" {0}={1} and {2}={3}", UserDictionary.F_COMPANYID, companyID, UserDictionary.F_USERID, userID);
            else if(companyID>-1)
                sWhere = string.Format(" {0}={1}",UserDictionary.F_COMPANYID, companyID);
            else
                sWhere = string.Format(" {0}={1}", UserDictionary.F_USERID, userID);
            UserDictionary item = null;
             // DictCode quotes are doubled inline, as EscapeSql does elsewhere. sWhere starts with
             // a space, so company 0 gives the clause and  CompanyID=0.
             DataSet  ds = DbAccess.ExecuteSQLForQuery(string.Format("select * from {0} where {1}='{2}'  and {3}",
                                       UserDictionary.DB_TABLENAME, UserDictionary.F_DICTCODE,
                                       sDictCode == null ? null : sDictCode.Replace("'", "''"),
                                       sWhere));
             for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
             {
                 item = new UserDictionary();
                 // DictID, CompanyID and UserID use long.Parse, so an empty or non-numeric cell
                 // throws and ends the whole read.
                 item.DictID=long.Parse(ds.Tables[0].Rows[i][UserDictionary.F_DICTID].ToString());
                 item.DictCode = ds.Tables[0].Rows[i][UserDictionary.F_DICTCODE].ToString();
                 item.DictVal= ds.Tables[0].Rows[i][UserDictionary.F_DICTVALUE].ToString();
                 item.CompanyID= long.Parse(ds.Tables[0].Rows[i][UserDictionary.F_COMPANYID].ToString());
                 item.UserID = long.Parse(ds.Tables[0].Rows[i][UserDictionary.F_USERID].ToString());
                 lstRetr.Add(item);
             }
            return lstRetr;
        }
    }

    /// <summary>
    /// A plain holder with no database methods. Its column names are static readonly fields, not
    /// constants.
    /// </summary>
    class UserDictionary
    {
        public static readonly string DB_TABLENAME = "UserDictConfig";
        public static readonly string F_DICTID = "ID";
        public static readonly string F_USERID = "UserID";
        public static readonly string F_COMPANYID = "CompanyID";
        public static readonly string F_DICTCODE ="DictCode";
        public static readonly string F_DICTVALUE = "DictVal";


        internal long DictID
        {
            get;
            set;

        }

        internal string DictCode
        {
            get;
            set;
        }

        internal string DictVal
        {
            get;
            set;

        }

        internal long CompanyID
        {
            get;
            set;

        }

        internal long UserID
        {
            get;
            set;

        }
    }
}
