using System;
using System.Collections.Generic;
using VelbeTia.DB;
using System.Data.SqlClient;
using System.Data;
using VelbeTia;
using RenvaNo.VALVOZOHelper;

namespace VelbeTia.DAO
{
    class OldPackageDAO : OldPackage
    {
        public static string DB_TABLENAME = "OldPackage";

        public OldPackageDAO()
        {
        }

        public void main()
        {
            OldPackageDAO dao = new OldPackageDAO();
        }

        #region 连接旧版数据库
        /// <summary>
        /// Turns a comma-separated id list into a clean list for an IN clause. Each part is trimmed
        /// and parsed as a long, and the text is rebuilt from the parsed numbers. For example, "
        /// 12, 7" becomes "12,7". A null input, an empty string, a trailing comma or any part that
        /// is not a number ("12,x") gives null, so the whole list is rejected.
        /// </summary>
        private static string JoinPackageIds(string sPackageIds)
        {
            if (sPackageIds == null)
                return null;
            List<string> ids = new List<string>();
            foreach (string part in sPackageIds.Split(','))
            {
                long id;
                if (!long.TryParse(part.Trim(), out id))
                    return null;
                ids.Add(id.ToString());
            }
            return string.Join(",", ids.ToArray());
        }

        /// <summary>
        /// A null or non-numeric id deletes nothing and returns 0.
        /// </summary>
        internal static int DeleteByPackageID(string sPackageid)
        {
            long id;
            if (sPackageid == null || !long.TryParse(sPackageid.Trim(), out id))
                return 0;
            string sql = string.Format("delete from {0} where {1}={2} ", DB_TABLENAME,
               F_PACKAGEID, id);
            return DbAccess.ExecuteSQL(sql);
        }

        /// <summary>
        /// Managers delete within their company and everyone else deletes only their own rows. If
        /// any id fails to parse, nothing is deleted and 0 is returned. user must not be null.
        /// </summary>
        public static int DeleteByPackageIDs(string sPackageIds, UserInfo user)
        {
            string ids = JoinPackageIds(sPackageIds);
            if (string.IsNullOrEmpty(ids))
                return 0;
            string sql;
            if (user.LoginLevel == UserInfo.LEVEL_MANAGE)
                sql = string.Format("delete from {0} where {1} in ({2}) and {3}={4}", DB_TABLENAME, F_PACKAGEID, ids, F_COMPANYID, user.CompanyID);
            else
                sql = string.Format("delete from {0} where {1} in ({2}) and {3}={4}", DB_TABLENAME, F_PACKAGEID, ids, F_USERID, user.UserID);


            return DbAccess.ExecuteSQLNoTrans(sql);
        }

        internal static int Insert(Package package)
        {
            return DbAccess.Insert(DB_TABLENAME,
                new string[] { F_EXPRESSCOMPANY, F_EXPRESSNO, F_RECEIVER, F_PHONE, F_FETCHCODE, F_REMARK, F_SHELF, F_STATE, F_OPERATOR, F_ENTERDATE, F_MESSAGED, F_FEESTATE, F_FEESUM, F_SIGNTIME, F_USERID, F_COMPANYID },
                new object[] { package.ExpressCompany, package.ExpressNO, package.Receiver, package.Phone, package.FetchCode, package.Remark, package.Shelf, package.State, package.Operator, package.EnterDate, package.Messaged, package.FeeState, package.FeeSum, string.IsNullOrEmpty(package.SignTime) ? null : package.SignTime, package.UserID, package.CompanyID });
        }

        
        /// <summary>
        /// Moves history rows back into the Package table with state Excepted. It returns the
        /// number moved, 0 for an empty list, or -1 if an exception was thrown; moves done before
        /// the exception are not undone here.
        /// </summary>
        internal static int MoveToProblemPackage(List<string> sIDList)
        {
            try
            {
                if (sIDList.Count == 0)
                    return 0;
                Package p = null;
                int iMoved = 0;
                foreach (var item in sIDList)
                {
                    p = loadByPackageID(item);
                    if (p == null) continue;
                    p.State = (int)Package.ExpressState.Excepted;
                    // The history row is deleted only after the insert reports one row. If the
                    // insert fails, the package stays in history and is logged, so it is never
                    // lost from both tables.
                    if (PackageDAO.Insert(p) == 1)
                    {//从历史表中删除
                        DeleteByPackageID(p.PackageId.ToString());
                        iMoved++;
                    }
                    else
                    {
                        LogHelper.WriteLog("历史包裹转回问题件失败！PackageId=" + p.PackageId);
                    }
                }
                return iMoved;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("历史包裹转移问题件失败：" + ex.Message);
                return -1;
            }

        }

        /// <summary>
        /// Returns null for a null or non-numeric id, or when no row exists. The row is mapped by
        /// PackageDAO.FillBean.
        /// </summary>
        private static Package loadByPackageID(string pkgid)
        {
            long id;
            if (pkgid == null || !long.TryParse(pkgid.Trim(), out id))
                return null;
            DataSet ds = DbAccess.Select(DB_TABLENAME, new string[] { "*" }, string.Format("{0}={1}", F_PACKAGEID, id));
            if (ds.Tables[0].Rows.Count > 0)
            {
                return PackageDAO.FillBean(ds, 0);
            }
            else
                return null;
        }
        #endregion

        public static int UpdateRemark(List<string> lstIDs, string sFieldValue)
        {
            return DBDAO.UpdateField(lstIDs, DB_TABLENAME, F_PACKAGEID, F_REMARK, sFieldValue);
        }

        public static int UpdateSignedByIDs(List<string> lstIDs, Package.ExpressState state)
        {
            // The list is rejoined and parsed again, so one bad id cancels the whole update and
            // returns 0. A null list throws.
            string ids = JoinPackageIds(string.Join(",", lstIDs.ToArray()));
            if (string.IsNullOrEmpty(ids)) return 0;
            // Signed stores the current local time as a quoted literal; any other state clears the
            // sign time. Only the logged-in user's rows are touched.
            string signTime = state == ExpressState.Signed ? "'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'" : "null";
            return DbAccess.ExecuteSQL(string.Format("update {0} set {1}={2},{3}={4} where {5} in ({6}) and {7}={8}", DB_TABLENAME,
                F_STATE, (int)state, F_SIGNTIME, signTime, F_PACKAGEID, ids, F_USERID, VALVOZOConst.LoginUser.UserID));
        }

        internal static object CountAll(long UserID)
        {
            return DBDAO.CountTableRows(DB_TABLENAME, string.Format(" {0}={1} ", F_USERID, UserID));
        }
    }
}
