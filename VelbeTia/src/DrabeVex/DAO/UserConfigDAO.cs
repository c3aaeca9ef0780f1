/*
 * Reads and writes per-user setting rows: lookups build SQL text from the inherited table and
 * column names, load a DataSet and fill a new UserConfig from it, returning null when nothing
 * matches, while Save hands the write to the object's own Update.
 */
using System;

using System.Data;
namespace DrabeVex.DAO
{
    public class UserConfigDAO : UserConfig
    {
        public static UserConfig GetInstanceByCodeAndUserName(string cfgCode, string sUserName)
        {
            // Both values pass through EscapeSql before being placed inside quotes, so a value
            // like ab'c is written as ab''c in the literal.
            string sql = String.Format("select * from {0} where {1}='{2}' and {3}='{4}'", DB_TABLENAME, F_USERNAME, EscapeSql(sUserName), F_CODE, EscapeSql(cfgCode));
            Console.WriteLine(sql);
            DataSet ds = DbService.DbAccess.ExecuteSQLForQueryNoTrans(sql);

            // An empty first table yields null rather than an empty UserConfig, so callers must
            // check for null.
            if (ds.Tables[0].Rows.Count == 0)
                return null;
            UserConfig OneValueCfg = new UserConfig();
            OneValueCfg.FillByDataSet(ds);
            return OneValueCfg;
        }



        internal static UserConfig GetInstanceById(long id)
        {
            string sql = String.Format("select * from {0} where {1}={2}", DB_TABLENAME, F_ID, id);
            Console.WriteLine(sql);
            DataSet ds = DbService.DbAccess.ExecuteSQLForQuery(sql);

            if (ds.Tables[0].Rows.Count == 0)
                return null;
            UserConfig OneValueCfg = new UserConfig();
            OneValueCfg.FillByDataSet(ds);
            return OneValueCfg;
        }

        internal static DataSet SearchAll()
        {
            string sql = String.Format("select * from {0} order by {1}", DB_TABLENAME, F_USERNAME);
            return DbService.DbAccess.ExecuteSQLForQuery(sql);
        }

        internal static bool Save(UserConfig ucfg,out string sError)
        {
            sError = string.Empty;
            if (ucfg == null)
                return false;
            // Only exact empty strings are rejected here; success means Update returned a positive
            // count, and any exception becomes false with its message in sError.
            if (ucfg.UserName == string.Empty || ucfg.Code == string.Empty)
            {
                sError = "参数不全,用户名或设置项编码不能为空！";
                return false;
            }
            try
            {
                return ucfg.Update() > 0;
            }
            catch (Exception ex)
            {
                sError = ex.Message;
            }
            return false;
        }

        internal static int DeleteById(string sID)
        {
            long id;
            // A non-numeric id deletes nothing and returns 0, the same result as a delete that
            // matched no rows; a parsed id is placed in the SQL unquoted.
            if (!long.TryParse(sID, out id))
                return 0;
            return DbService.DbAccess.ExecuteSQL(string.Format("delete from {0} where {1}={2}", DB_TABLENAME,F_ID,id));
        }

        private static string EscapeSql(string value)
        {
            // Null becomes an empty string, and each single quote is doubled.
            return (value ?? string.Empty).Replace("'", "''");
        }
    }
}
