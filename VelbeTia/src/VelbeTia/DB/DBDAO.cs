/*
 * Builds SQL text for two common table chores and hands it to DbAccess to run: counting the rows
 * that match a filter, and setting one field on every row whose key is in a list.
 */
using System.Collections.Generic;

namespace VelbeTia.DB
{
    /// <summary>
    /// 通用表操作
    /// </summary>
    public static class DBDAO
    {
        /// <summary>
        /// 统计表中满足条件的记录数
        /// </summary>
        public static int CountTableRows(string table, string where)
        {
            object ret = DbAccess.ExecuteSQLForScale(string.Format("select count(*) from {0} where {1}", table, where));
            // A null scalar counts as zero; otherwise the result's text form is parsed, so a count
            // of 7 returns 7.
            return ret == null ? 0 : int.Parse(ret.ToString());
        }

        /// <summary>
        /// 按ID列表批量修改某字段的值
        /// </summary>
        /// <param name="onlyMine">只修改当前登录用户(UserID)的记录</param>
        public static int UpdateField(List<string> ids, string table, string keyField, string field, string value, bool onlyMine = false)
        {
            // An empty id list returns 0 at once, so no statement with an empty "in ()" list is
            // ever built.
            if (ids.Count == 0) return 0;
            // Single quotes in the value are doubled so it stays one string literal, e.g. O'Neil
            // becomes O''Neil. The ids are joined as given, without quotes.
            string sql = string.Format("update {0} set {1}='{2}' where {3} in ({4})", table, field,
                (value ?? string.Empty).Replace("'", "''"), keyField, string.Join(",", ids.ToArray()));
            // The extra owner filter is joined with "and" after the key list.
            if (onlyMine) sql += " and UserID=" + VALVOZOConst.LoginUser.UserID;
            return DbAccess.ExecuteSQL(sql);
        }
    }
}
