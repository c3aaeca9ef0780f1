/*
 * Maps rows of the ExpressCompany table, which lists logistics companies, to objects and back.
 * Express holds one row, together with the column-name constants, a column-to-label map and a
 * CREATE TABLE statement. Its Update method writes the row by ID once the object has one, and
 * otherwise inserts it. ExpressDAO adds static queries that build SQL text, most of them filtered
 * by a company ID. It also converts between DataRow and Express in both directions, which
 * ExpressCache uses to read its cached table and keep it current.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using VelbeTia.DB;
using System.Windows.Forms;
using System.Web;
using RenvaNo.VALVOZOHelper;
using System.Xml.Serialization;
using MySql.Data.MySqlClient;


namespace VelbeTia.DAO
{
    #region |--Express--|

    public class Express
    {
        public const String DB_TABLENAME = "ExpressCompany";
        public const String DB_TABLEALLIA = "物流公司表";
        /// <summary>
        /// Display label for each column constant. Every column declared in the CREATE TABLE
        /// statement and in the F_ constants has exactly one entry.
        /// </summary>
        public static Dictionary<string, string> DictFieldName = new Dictionary<string, string>()
                                                                     {
                                                                         {F_EXPRESSID,"流水ID"},                                                           
                                                                         {F_NAME,"公司名"},
                                                                         {F_NUMRULE,"单号规则"},
                                                                         {F_SEARCHURL,"单号查询URL"},
                                                                         {F_SITEURL,"官网URL"},                                                                         
                                                                         {F_COMPANYID,"用户单位"},
                                                                         {F_SHOWORD,"顺序"},
                                                                     };

        /// <summary>
        /// The columns here match the F_ constants one for one. ID is generated by the database, so
        /// Insert never supplies it.
        /// </summary>
        public const String DB_SQL_CREATTABLE_ACCESS = "Create Table ExpressCompany" +
                                                       "(ID long identity(1,1) not null, " +
                                                    "ExpressName varchar(16) not null," +
                                                "SiteURL varchar(32) not null," +
                                             "SearchURL varchar(100) null," +
                                                  "NumRule varchar(120)," +
                                                  "CompanyID long," +
                                                  "ShowOrd int" +
                                                     ")";
        //Express 的字段定义
        public const String F_EXPRESSID = "ID";
        public const String F_NAME = "ExpressName";
        public const String F_SITEURL = "SiteURL";
        public const String F_SEARCHURL = "SearchURL";
        public const String F_NUMRULE = "NumRule";
        public const String F_SHOWORD = "ShowOrd";
        public const String F_COMPANYID = "CompanyID";
        public long ExpressID { get; set; }
        public string Name { get; set; }
        public string SiteUrl { get; set; }
        public string SearchUrl { get; set; }
        public string NumRule { get; set; }
        public long CompanyID { get; set; }
        public int ShowOrd { get; set; }

        /// <summary>
        /// NumRule starts empty rather than null, and CompanyID starts at -1 to mean no company.
        /// ExpressID keeps its default of 0, so a new object goes through Insert when Update is
        /// called.
        /// </summary>
        public Express()
        {
            NumRule = string.Empty;
            CompanyID = -1;
        }

        /// <summary>
        /// A positive ExpressID means the row already exists, and the WHERE clause becomes, for
        /// example, "ID=5". The column and value arrays are matched by position, so a new field
        /// must be added at the same index in both.
        /// </summary>
        internal int Update()
        {
            if (ExpressID > 0)
            {
                return DbAccess.Update(DB_TABLENAME,
                    new string[] { F_NAME, F_SITEURL, F_SEARCHURL,
                        F_NUMRULE, F_COMPANYID, F_SHOWORD},
                    new object[] { Name, SiteUrl, SearchUrl,
                        NumRule,CompanyID,ShowOrd
                    },
                String.Format("{0}={1}", F_EXPRESSID, ExpressID));
            }
            else
            {
                return Insert();
            }
        }

        /// <summary>
        /// Uses the same columns as Update but leaves out ID, so the database assigns it. This
        /// method does not write the new ID back into ExpressID.
        /// </summary>
        internal int Insert()
        {
            return DbAccess.Insert(DB_TABLENAME,
                   new string[] { F_NAME, F_SITEURL, F_SEARCHURL,
                        F_NUMRULE, F_COMPANYID, F_SHOWORD},
                   new object[] { Name, SiteUrl, SearchUrl,
                        NumRule   ,CompanyID,ShowOrd
                    });
        }
    }

    /// <summary>
    /// Inheriting Express lets the column constants be used without qualification. Every member
    /// here is static.
    /// </summary>
    public class ExpressDAO : Express
    {

        /// <summary>
        /// 拿到所有曾经存在物流名字
        /// </summary>
        /// <returns></returns>
        public static List<string> LoadExpressNames(long companyid=0)
        {
            string sql = string.Format("select distinct {0} from {1} where {2}={3}", F_NAME, ExpressDAO.DB_TABLENAME, F_COMPANYID, companyid);
            DataSet ds = DbAccess.ExecuteSQLForQuery(sql);
            List<string> list = new List<string>();
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                list.Add(ds.Tables[0].Rows[i][0].ToString());
            }
            return list;
        }

        /// <summary>
        /// 根据物流名称得到一个物流实体对象
        /// </summary>
        /// <param name="sName"></param>
        /// <returns></returns>
        public static Express LoadByExpressName(string sName)
        {
            string sql = string.Format("select * from {0} where {1}='{2}' and {3}={4}",
                                        DB_TABLENAME, F_NAME, sName == null ? null : sName.Replace("'", "''"), F_COMPANYID,VALVOZOConst.LoginUser.CompanyID);
            DataSet ds = DbAccess.ExecuteSQLForQuery(sql);
            if (ds.Tables[0].Rows.Count == 0)
            {
                return null;
            }
            return fillObjByDataRow(ds.Tables[0].Rows[0]);
        }

        /// <summary>
        /// A null express returns false with an empty message. Only an exactly empty Name is
        /// rejected, so a null Name goes on to Update. Any exception from the write is turned into
        /// false, with its message returned in sError. Success means Update returned more than
        /// zero.
        /// </summary>
        internal static bool Save(Express express, out string sError)
        {
            sError = string.Empty;
            if (express == null) return false;
            if (express.Name == string.Empty)
            {
                sError = "物流公司名不能为空！";
                return false;
            }            
            try
            {
            return express.Update() > 0;
            }
            catch (Exception e)
            {
                sError = e.Message;
                return false;
            }
        }

        /// <summary>
        /// ExpressCache calls this with the default, so the cache holds only rows whose CompanyID
        /// is 0.
        /// </summary>
        internal static DataTable SearchAll(long companyid=0)
        {
            return DbAccess.ExecuteSQLForQuery(String.Format("select * from {0} where {1}={2}",DB_TABLENAME,F_COMPANYID,companyid)).Tables[0];
        }

        /// <summary>
        /// Unlike LoadByExpressName, this lookup has no company filter.
        /// </summary>
        internal static Express LoadExpressById(long id)
        {
            string sql = string.Format("select * from {0} where {1}={2}", DB_TABLENAME, F_EXPRESSID, id);
            DataSet ds = DbAccess.ExecuteSQLForQuery(sql);
            if (ds.Tables[0].Rows.Count == 0)
            {
                return null;
            }
            return fillObjByDataRow(ds.Tables[0].Rows[0]);
        }

        /// <summary>
        /// Text that does not parse as Int64 returns 0 without running anything, so only a parsed
        /// number ever reaches the DELETE statement.
        /// </summary>
        internal static int DeleteById(string sID)
        {
            long id;
            if (!Int64.TryParse(sID, out id)) return 0;
            return DbAccess.ExecuteSQL(String.Format("delete from {0} where {1}={2} ",DB_TABLENAME, F_EXPRESSID, id));
        }

        /// <summary>
        /// Writes every column, including ID, into the given row. A null row returns null without
        /// any change. ExpressCache uses this to refresh a cached row in place or to fill a new
        /// one.
        /// </summary>
        internal static DataRow fillDataRowFromObj(Express express, DataRow dr)
        {
            if (dr == null) return null;
            dr[F_EXPRESSID]=express.ExpressID;
            dr[F_NAME] = express.Name;
            dr[F_SITEURL] = express.SiteUrl;
            dr[F_SEARCHURL] = express.SearchUrl;
            dr[F_NUMRULE] = express.NumRule;
            dr[F_COMPANYID] = express.CompanyID;
            dr[F_SHOWORD] = express.ShowOrd;
            dr[F_EXPRESSID] = express.ExpressID;
            return dr;
        }


        /// <summary>
        /// Fills the supplied object, or a new one when it is omitted. ID and ShowOrd go through
        /// Int32.Parse, so an empty or DBNull value throws FormatException. CompanyID uses
        /// TryParse, which writes 0 when parsing fails, so an unparsable value ends up as 0 rather
        /// than -1.
        /// </summary>
        internal static Express fillObjByDataRow(DataRow dr, Express express=null)
        {
            if (express == null) express = new Express();
            long companyID = -1;
            express.ExpressID = Int32.Parse(dr[F_EXPRESSID].ToString());
            express.Name = dr[F_NAME].ToString();
            express.SiteUrl = dr[F_SITEURL].ToString();
            express.SearchUrl = dr[F_SEARCHURL].ToString();
            express.NumRule = dr[F_NUMRULE].ToString();
            Int64.TryParse(dr[F_COMPANYID].ToString(), out companyID);
            express.CompanyID = companyID;
            express.ShowOrd= Int32.Parse(dr[F_SHOWORD].ToString());
            return express;
        }
    }

    #endregion
}
