/*
 * Static reads and writes for UserConfig rows, with SQL built by string.Format and single quotes
 * doubled in text values. Every read turns rows into UserConfig instances through FillByDataSet.
 * SearchUserConfigs collects all of one user's settings into a dictionary keyed by Code, while the
 * single-setting lookups return null when no row matches. Save checks the user and code and then
 * delegates to UserConfig.Update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelbeTia.DB;
using System.Data;

namespace VelbeTia.DAO
{
    public class UserConfigDAO : UserConfig
    {

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSql(string s)
        {
            return s == null ? null : s.Replace("'", "''");
        }
       
        /// <summary>
        /// 依据设置项编码查找当前用户的内容
        /// </summary>
        /// <param name="cfgCode"></param>
        /// <param name="sUserName"></param>
        /// <returns></returns>
        public static UserConfig GetInstanceByCodeAndUserName(string cfgCode,string sUserName)
        {
            // Rows are selected by VALVOZOConst.LoginUser.UserID and the given code, and only the
            // first matching row is returned.
            string sql = string.Format("select * from {0} where {1}={2} and {3}='{4}'", DB_TABLENAME,
                                                                                           F_USERID,VALVOZOConst.LoginUser.UserID,
                                                                                            F_CODE, EscapeSql(cfgCode));
            DataSet ds = DbAccess.ExecuteSQLForQueryNoTrans(sql);
            if (ds.Tables[0].Rows.Count == 0)
            {
                return null;
            }
            else
            {
                UserConfig ucfg = new UserConfig();
                ucfg.FillByDataSet(ds, 0);
                return ucfg;
            }
        }

        /// <summary>
        /// 依据ID查找内容
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        internal static UserConfig GetInstanceById(long id)
        {
            // No user filter, so any user's setting can be loaded by its ID.
            string sql = string.Format("select * from {0} where {1}={2}", DB_TABLENAME,
                                                                                           F_ID,id);
                                                                                         
            DataSet ds = DbAccess.ExecuteSQLForQuery(sql);
            if (ds.Tables[0].Rows.Count == 0)
            {
                return null;
            }
            else
            {
                UserConfig ucfg = new UserConfig();
                ucfg.FillByDataSet(ds, 0);
                return ucfg;
            }

        }


        internal static DataSet SearchAll(long myUserID)
        {
            string sql=string.Format("select * from {0} where {1}={2}",DB_TABLENAME,F_USERID,myUserID);
            return  DbAccess.ExecuteSQLForQuery(sql);

        }

        /// <summary>
        /// 保存用户配置
        /// </summary>
        /// <param name="ucfg"></param>
        /// <returns></returns>
        internal static bool Save(UserConfig ucfg,out string sError)
        {
            // A null config returns false with sError left empty. A negative UserID or an exactly
            // empty Code is rejected with a message.
            sError=string.Empty;
            if (ucfg == null)
            {
                return false;
            }
            if (ucfg.UserID < 0 || ucfg.Code == string.Empty)
            {
                sError = "参数不全,用户名或设置项编码不能为空！";
                return false;
            }
            try
            {
                // Negative users are already excluded above, so Update's -1 cannot occur here. Any
                // positive row count counts as success.
                return ucfg.Update() > 0;
            }
            catch (Exception e)
            {
                sError = e.Message;
            }
            return false;

        }

        /// <summary>
        /// 依ID删除 谨慎调用
        /// </summary>
        /// <param name="sID"></param>
        /// <returns></returns>
        internal static int DeleteById(string sID)
        {
            long id;
            // Non-numeric input returns 0 without touching the database.
            if (!long.TryParse(sID, out id))
                return 0;
            string sql = string.Format("delete from {0} where {1}={2}", DB_TABLENAME, F_ID, id);
            return DbAccess.ExecuteSQL(sql);
        }

        internal static Dictionary<string,UserConfig> SearchUserConfigs(long nyUserId)
        {
            Dictionary<string, UserConfig> dictUserConfig = new Dictionary<string, UserConfig>();
            // A negative user gets an empty dictionary without a query. loadUserConfig rejects
            // user 0 as well, while this method accepts it.
            if (nyUserId < 0)
                return dictUserConfig;
            System.Data.DataSet ds = UserConfigDAO.SearchAll(nyUserId);

            UserConfig ucfg = null;
            if (ds.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    ucfg = new UserConfig();
                    ucfg.FillByDataSet(ds, i);
                    // Dictionary.Add throws ArgumentException on a repeated key, so two rows with
                    // the same Code for one user make this method throw.
                    dictUserConfig.Add(ucfg.Code, ucfg);
                }
            }
            ds = null;
            return dictUserConfig;
        
        }

        internal static UserConfig loadUserConfig(long userID, string sCODE)
        {

            // User IDs below 1 return null without a query.
            if (userID<1)
                return null;
            string sql = string.Format("select * from {0} where {1}={2} and {3}='{4}'", DB_TABLENAME, F_USERID, userID, F_CODE, EscapeSql(sCODE));

            System.Data.DataSet ds = DbAccess.ExecuteSQLForQuery(sql);
            UserConfig uConfig = null;
            if (ds.Tables[0].Rows.Count > 0)
            {
                    uConfig = new UserConfig();
                    uConfig.FillByDataSet(ds, 0);

            }
            ds = null;
            return uConfig;
        }
    }
}
