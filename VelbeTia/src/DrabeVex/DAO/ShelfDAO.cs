/*
 * Static data-access helpers for shelf records, using the table and column names inherited from
 * Shelf and running SQL through DbAccess. Each query method builds a SQL string, prints it to the
 * console, runs it, and maps the result into strings, a DataSet or a new Shelf. Text values have
 * single quotes doubled before being embedded, and saving goes through the shelf's own Update
 * call.
 */
using System;
using System.Linq;
using System.Data;
using DbService;

namespace DrabeVex.DAO
{
    /// <summary>
    /// Inheriting from Shelf lets the methods use DB_TABLENAME and the F_ column names unqualified.
    /// </summary>
    public class ShelfDAO:Shelf
    {

        /// <summary>
        /// 加载货架
        /// </summary>
        /// <returns></returns>
        public static string[] LoadShelfNames()
        {
            // Distinct drops repeated names and the order is descending, so names A, C, B come
            // back as C, B, A.
            string sql = string.Format( "select distinct {0} from {1} order by {0} desc ", F_NAME, DB_TABLENAME);
            Console.WriteLine(sql);
            DataSet ds = DbAccess.ExecuteSQLForQuery(sql);

            int nrows = ds.Tables[0].Rows.Count;
            if (nrows == 0)
            {
                // No rows gives a zero-length array rather than null.
                return new string[0];
            }

            string[] ret = new string[nrows];

            for (int i = 0; i < nrows; i++)
            {
                ret[i] = ds.Tables[0].Rows[i][0].ToString();
            }
            return ret;
        }

        /// <summary>
        /// 根据编号取货架名称
        /// </summary>
        /// <param name="sCode"></param>
        /// <returns></returns>
        public static string LoadShelfNameByCode(string sCode)
        {
            // The code is uppercased before comparison, so "ab" looks up "AB"; sCode must not be
            // null because ToUpper is called on it.
            string sql = string.Format("select {0} from {1} where {2}='{3}' ",
                F_NAME, DB_TABLENAME, F_CODE, sCode.ToUpper().Replace("'", "''"));
            Console.WriteLine(sql);
            object bObjName = DbAccess.ExecuteSQLForScale(sql);
            if (bObjName == null)
            {
                // With no match the code itself is returned, so callers always get something to
                // display.
                return sCode;
            }

            return bObjName.ToString();
        }


        /// <summary>
        /// 根据编号取货架名称
        /// </summary>
        /// <param name="sCode"></param>
        /// <returns></returns>
        public static string LoadShelfNameByCodeNullable(string sCode)
        {
            string sql = string.Format("select {0} from {1} where {2}='{3}' ",
                F_NAME, DB_TABLENAME, F_CODE, sCode.ToUpper().Replace("'", "''"));
            Console.WriteLine(sql);
            object bObjName = DbAccess.ExecuteSQLForScale(sql);
            if (bObjName == null)
            {
                // Unlike LoadShelfNameByCode, a missing shelf yields null so callers can tell it
                // apart from a real name.
                return null;
            }

            return bObjName.ToString();
        }

        public static Shelf LoadShelfByName(string sNameValue)
        {
            string sql = string.Format("select * from {0} where {1}='{2}'", DB_TABLENAME, F_NAME,
                sNameValue == null ? null : sNameValue.Replace("'", "''"));
            Console.WriteLine(sql);
            DataSet ds= DbAccess.ExecuteSQLForQuery(sql);

            if (ds.Tables[0].Rows.Count == 0)
            {
                return null;
            }

            // Only the first row is mapped if several shelves share the name.
            Shelf shelf = new Shelf();
            shelf.ShelfID = int.Parse(ds.Tables[0].Rows[0][F_SHELFID].ToString());
            shelf.Name = ds.Tables[0].Rows[0][F_NAME].ToString();
            shelf.Code = ds.Tables[0].Rows[0][F_CODE].ToString();
            shelf.Remark = ds.Tables[0].Rows[0][F_REMARK].ToString();
            shelf.ShowOrd =int.Parse( ds.Tables[0].Rows[0][F_SHOWORD].ToString());
            return shelf;
        }

        internal static bool Save(Shelf shelf, out string sError)
        {
            sError = string.Empty;

            // A null shelf returns false with sError left empty.
            if (shelf == null) return false;

            // Only an exactly empty name is rejected here; null or whitespace names pass this
            // check.
            if (shelf.Name == string.Empty)
            {
                sError = "货架名不能为空！";
                return false;
            }

            try
            {
                // Success means Update reported at least one affected row; an exception is caught
                // and its message returned through sError.
                return (shelf.Update() > 0);
            }
            catch (System.Exception e)
            {
                sError = e.Message;
            }

            return false;
        }

        internal static DataSet SearchAll()
        {
            // Rows are ordered by ShowOrd ascending.
            string sql = string.Format("select * from {0} order by {1}", DB_TABLENAME,F_SHOWORD);
            return DbAccess.ExecuteSQLForQuery(sql);
        }

        internal static Shelf LoadShelfById(int id)
        {
            string sql = string.Format("select * from {0} where {1}={2}", DB_TABLENAME, F_SHELFID, id);
            Console.WriteLine(sql);
            DataSet ds = DbAccess.ExecuteSQLForQuery(sql);

            if (ds.Tables[0].Rows.Count == 0)
            {
                return null;
            }
            Shelf shelf = new Shelf();
            shelf.ShelfID = int.Parse(ds.Tables[0].Rows[0][F_SHELFID].ToString());
            shelf.Name = ds.Tables[0].Rows[0][F_NAME].ToString();
            shelf.Code = ds.Tables[0].Rows[0][F_CODE].ToString();
            shelf.Remark = ds.Tables[0].Rows[0][F_REMARK].ToString();
            shelf.ShowOrd = int.Parse(ds.Tables[0].Rows[0][F_SHOWORD].ToString());
            return shelf;
        }

        internal static int DeleteById(string sID)
        {
            int id;
            // Text that is not an integer, such as "abc", returns 0 without touching the database;
            // otherwise the affected row count is returned.
            if (!int.TryParse(sID, out id))
            {
                return 0;
            }
            return DbAccess.ExecuteSQL(string.Format("delete from {0} where {1}={2}", DB_TABLENAME, F_SHELFID, id));
        }
    }
}
