/*
 * Static lookups and writes for shelves. Most queries are limited to the logged-in user through
 * VALVOZOConst.LoginUser.UserID; LoadShelfById and DeleteById are not. SQL is built with
 * string.Format, and text values pass through EscapeSql first. Single-shelf loaders copy only the
 * first matching row into a new Shelf. Save validates the shelf and then hands it to Shelf.Update.
 */
using System;
using System.Linq;
using VelbeTia.DB;
using System.Data;

namespace VelbeTia.DAO
{
    public class ShelfDAO:Shelf
    {

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSql(string s)
        {
            // Doubling quotes keeps a value inside its SQL literal, so O'Neil becomes O''Neil;
            // null passes through as null.
            return s == null ? null : s.Replace("'", "''");
        }

        /// <summary>
        /// 查询所有的货架名
        /// </summary>
        /// <returns></returns>
        public static string[] LoadShelfNames()
        {
            // Names come back distinct and in descending order; stored names A, B, B give the
            // array B, A.
            string sql = string.Format("select distinct {0} from {1} where {2}={3} order by {0} desc ", 
                F_NAME, DB_TABLENAME,F_USERID,VALVOZOConst.LoginUser.UserID);
            DataSet ds = DbAccess.ExecuteSQLForQuery(sql);
            int iRow=ds.Tables[0].Rows.Count;
            if (iRow == 0)
            {
                // A user with no shelves gets an empty array, never null.
                return new string[]{ };
            }
            else
            {
                string[] strArray = new string[iRow];
                for (int i = 0; i < iRow; i++)
                {
                    strArray[i] = ds.Tables[0].Rows[i][0].ToString();
                }
                return strArray;
            }
        }


        /// <summary>
        /// 查询与简码对应的货架名
        /// </summary>
        /// <returns></returns>
        public static string LoadShelfNameByCode(string sCode)
        {
            // The code is upper-cased before comparing, so input a1 matches a stored A1 but never
            // a stored a1. Unlike the nullable variant, this method has no guard for null or empty
            // input before ToUpper.
            string sql = string.Format("select {0} from {1} where {2}='{3}' and {4}={5} ", 
                F_NAME, DB_TABLENAME, F_CODE, EscapeSql(sCode.ToUpper()),F_USERID,VALVOZOConst.LoginUser.UserID);
            object retr = DbAccess.ExecuteSQLForScale(sql);
            // An unmatched code is handed back unchanged so callers always get something to show;
            // use LoadShelfNameByCodeNullable to tell found from not found.
            if (retr == null)
                return sCode;
            else
                return retr.ToString();
        }


        /// <summary>
        /// 查询与简码对应的货架名(if not found return null)
        /// </summary>
        /// <returns></returns>
        public static string LoadShelfNameByCodeNullable(string sCode)
        {
            // Null or empty input returns null without a query.
            if (string.IsNullOrEmpty(sCode))
                return null;
            string sql = string.Format("select {0} from {1} where {2}='{3}' and {4}={5} ", 
                F_NAME, DB_TABLENAME, F_CODE, EscapeSql(sCode.ToUpper()), F_USERID, VALVOZOConst.LoginUser.UserID);
            object retr = DbAccess.ExecuteSQLForScale(sql);
            if (retr == null)
                return null;
            else
                return retr.ToString();
        }


        /// <summary>
        /// 查询对应名称的货架
        /// </summary>
        /// <returns></returns>
        public static Shelf LoadShelfByName(string sNameValue)
        {
            // The name is compared exactly as given, with no upper-casing.
            string sql = string.Format("select * from {0} where {1}='{2}' and {3}={4}", DB_TABLENAME, F_NAME, EscapeSql(sNameValue),
                F_USERID,VALVOZOConst.LoginUser.UserID);

            DataSet ds = DbAccess.ExecuteSQLForQuery(sql);

            // Only the first row is read if several match.
            if (ds.Tables[0].Rows.Count == 0)
            {
                return null;
            }
            else
            {
              
                // TryParse sets its out value to 0 on failure, so a blank or non-numeric CompanyID
                // becomes 0, not -1. The other numeric columns use Parse and throw on such values.
                long compID = -1;
                Shelf shelf = new Shelf();
                shelf.ShelfID =  int.Parse(ds.Tables[0].Rows[0][F_SHELFID].ToString());

                shelf.Name = ds.Tables[0].Rows[0][F_NAME].ToString();
                shelf.Code = ds.Tables[0].Rows[0][F_CODE].ToString();
                shelf.Remark = ds.Tables[0].Rows[0][F_REMARK].ToString();
                shelf.UserID = long.Parse(ds.Tables[0].Rows[0][F_USERID].ToString());
                long.TryParse(ds.Tables[0].Rows[0][F_COMPANYID].ToString(),out compID);
                shelf.CompanyID = compID;
                shelf.ShowOrd = int.Parse(ds.Tables[0].Rows[0][F_SHOWORD].ToString());
                return shelf;
            }
        }


        /// <summary>
        /// 查询对应简码的货架
        /// </summary>
        /// <returns></returns>
        public static Shelf LoadShelfByCode(string sCode)
        {
            // The code is used as given, unlike LoadShelfNameByCode, which upper-cases it first.
            string sql   = string.Format("select * from {0} where {1}='{2}' and {3}={4}", DB_TABLENAME, F_CODE, EscapeSql(sCode),F_USERID,VALVOZOConst.LoginUser.UserID);
            DataSet ds = DbAccess.ExecuteSQLForQuery(sql);

            if (ds.Tables[0].Rows.Count == 0)
            {
                return null;
            }
            else
            {
                long compID=-1;
                Shelf shelf = new Shelf();
                shelf.ShelfID = int.Parse(ds.Tables[0].Rows[0][F_SHELFID].ToString());
                shelf.Name = ds.Tables[0].Rows[0][F_NAME].ToString();
                shelf.Code = ds.Tables[0].Rows[0][F_CODE].ToString();
                shelf.Remark = ds.Tables[0].Rows[0][F_REMARK].ToString();
                shelf.UserID = long.Parse(ds.Tables[0].Rows[0][F_USERID].ToString());
                long.TryParse(ds.Tables[0].Rows[0][F_COMPANYID].ToString(), out compID);
                shelf.CompanyID = compID;
                shelf.ShowOrd = int.Parse(ds.Tables[0].Rows[0][F_SHOWORD].ToString());
                return shelf;
            }
        }

        /// <summary>
        /// A null shelf returns false with sError left empty. Only an exactly empty Name is
        /// rejected with a message. An exception from Update is caught and its message is returned
        /// in sError.
        /// </summary>
        internal static bool Save(Shelf shelf,out string sError)
        {
            sError = string.Empty;
            if (shelf == null)
            {
                return false;
            }
            if (shelf.Name == string.Empty)
            {
                sError = "货架名不能为空！";
                return false;
            }
            try
            {
                // Success means the UPDATE or INSERT reported at least one affected row.
                return shelf.Update() > 0;
            }
            catch (Exception e)
            {
                sError=e.Message;
            }
            return false;
        }

        internal static DataTable SearchAll()
        {
          // Rows are ordered by ShowOrd, and the first table of the result is returned directly.
          return  DbAccess.ExecuteSQLForQuery(string.Format("select * from {0} where {1}={2} order by {3}", 
                                                        DB_TABLENAME,F_USERID,VALVOZOConst.LoginUser.UserID,F_SHOWORD)).Tables[0];

        }

        internal static Shelf LoadShelfById(long id)
        {
            // No user filter, so a shelf belonging to any user can be loaded by its ID.
            string sql = string.Format("select * from {0} where {1}={2}", DB_TABLENAME, F_SHELFID, id);
            DataSet ds = DbAccess.ExecuteSQLForQuery(sql);

            if (ds.Tables[0].Rows.Count == 0)
            {
                return null;
            }
            else
            {
                long compID = -1;
                Shelf shelf = new Shelf();
                shelf.ShelfID = int.Parse(ds.Tables[0].Rows[0][F_SHELFID].ToString());
                shelf.Name = ds.Tables[0].Rows[0][F_NAME].ToString();
                shelf.Code = ds.Tables[0].Rows[0][F_CODE].ToString();
                shelf.Remark = ds.Tables[0].Rows[0][F_REMARK].ToString();
                shelf.UserID = long.Parse(ds.Tables[0].Rows[0][F_USERID].ToString());
                long.TryParse(ds.Tables[0].Rows[0][F_COMPANYID].ToString(), out compID);
                shelf.CompanyID = compID;
                shelf.ShowOrd = int.Parse(ds.Tables[0].Rows[0][F_SHOWORD].ToString());
                return shelf;
            }
        }

        internal static int DeleteById(string sID)
        {
           long id;
           // Non-numeric input returns 0 without touching the database, the same result as a
           // delete that matched no row.
           if (!long.TryParse(sID, out id))
               return 0;
           return  DbAccess.ExecuteSQL(string.Format("delete from {0} where {1}={2} ", DB_TABLENAME, F_SHELFID, id));
        }
    }
}
