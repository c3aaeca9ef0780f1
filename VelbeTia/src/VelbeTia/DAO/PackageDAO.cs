/*
 * Reads and writes package rows for the desk client by formatting SQL text from the column-name
 * constants inherited from Package, running it through DbAccess or DBDAO, and turning result rows
 * back into Package objects with FillBean. Most queries are scoped by owner: a user at
 * LEVEL_MANAGE sees the whole company, while other users see only rows with their own user id. The
 * owner is taken either from a UserInfo argument or from the shared VALVOZOConst.LoginUser, so
 * that login must be set before most calls. Text values go through EscapeSql before being placed
 * inside quotes. Insert and Update fill an empty fetch code through BuildAnFetchCode, whose
 * generators query existing codes. The SMS result handlers maintain the Messaged counter and
 * Remark.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using VelbeTia.DB;
using RenvaNo.VALVOZOHelper;

#endregion

namespace VelbeTia.DAO
{
    /// <summary>
    /// Inherits from Package only to reach its F_* column-name constants and ExpressState enum;
    /// every member here is static and works on rows, not on this instance.
    /// </summary>
    internal class PackageDAO : Package
    {
        /// <summary>
        /// Table name used by most statements here; a few statements write the table name
        /// literally, so changing this value alone does not redirect them.
        /// </summary>
        public static string DB_TABLENAME = "Package";
        public static string DB_TABLEALLIA = "包裹表";

        #region 包裹查询

        /// <summary>
        /// Passes the given SQL text through unchanged, so the caller alone decides scope and
        /// escaping.
        /// </summary>
        public static DataSet SearchBySQL(string sSQL)
        {
            return DbAccess.ExecuteSQLForQuery(sSQL);
        }

        /// <summary>
        /// Returns false for an empty number without querying; a missing user or a company id below
        /// 1 throws instead. The match is per company, not per user.
        /// </summary>
        public static bool ExpressNOExisted(string sExpressNo, UserInfo user)
        {
            if (string.IsNullOrEmpty(sExpressNo)) return false;

            if (user == null || user.CompanyID < 1)
            {
                throw new Exception("查询缺少用户参数.");
            }
            DataSet ds = DbAccess.ExecuteSQLForQuery(string.Format("select 1 from {0} where {1}='{2}' and {3}={4}", DB_TABLENAME,
                                                           F_EXPRESSNO, EscapeSql(sExpressNo), F_COMPANYID, user.CompanyID));
            // Any returned row, even from a duplicate number, counts as existing.
            return ds != null && ds.Tables[0].Rows.Count > 0;
        }

        #endregion 包裹查询

        #region 语音播报模块

        /// <summary>
        /// Builds a phone-to-shelf map for the login user's NoSigned packages whose phone is longer
        /// than 7 characters, for voice announcements.
        /// </summary>
        internal static Dictionary<string, string> getAllPersonShelfPair()
        {
            Dictionary<string, string> dicRet = new Dictionary<string, string>();
            // Placeholder {8} is the dialect's length function from SqlLength, so the same text
            // works on MySQL (length) and on SQL Server or Access (len).
            string sSql = string.Format("select {0},{1} from {2} where {3}={4} and {8}({5})>7 and {6}={7}",
                F_PHONE, F_SHELF, DB_TABLENAME, F_STATE, (int)ExpressState.NoSigned,
                F_PHONE, F_USERID, VALVOZOConst.LoginUser.UserID, SqlLength());
            DataSet ds = DbAccess.ExecuteSQLForQuery(sSql);
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                string key = ds.Tables[0].Rows[i][0].ToString();
                string value = ds.Tables[0].Rows[i][1].ToString();
                // Rows with an empty shelf are skipped before the key check, so a later row for
                // the same phone that has a shelf can still be added.
                if (string.IsNullOrEmpty(value)) continue;

                // When one phone has several packages, the first row returned with a shelf wins;
                // which one that is depends on the database's row order.
                if (!dicRet.ContainsKey(key))
                {
                    dicRet.Add(key, value);
                }
            }

            return dicRet;
        }

        #endregion

        /// <summary>
        /// Same lookup as ExpressNOExisted, company-wide, but returns the first matching row as a
        /// Package, or null when there is none.
        /// </summary>
        public static Package ExpressExistedByExpressNO(string sExpressNo, UserInfo user)
        {
            if (string.IsNullOrEmpty(sExpressNo)) return null;

            if (user == null || user.CompanyID < 1)
            {
                throw new Exception("查询缺少用户参数.");
            }

            DataSet ds = DbAccess.ExecuteSQLForQuery(string.Format("select * from {0} where {1}='{2}' and {3}={4}", DB_TABLENAME,
                                                           F_EXPRESSNO, EscapeSql(sExpressNo), F_COMPANYID, user.CompanyID));
            if (ds == null || ds.Tables[0].Rows.Count == 0)
            {
                return null;
            }
            return FillBean(ds, 0);
        }

        /// <summary>
        /// Unlike ExpressExistedByExpressNO, a missing user or company id returns null instead of
        /// throwing.
        /// </summary>
        public static Package loadPackageByExpressNO(string sExpressNo, UserInfo user)
        {
            if (string.IsNullOrEmpty(sExpressNo)) return null;

            if (user == null || user.CompanyID < 1)
            {
                return null;
            }
            DataSet ds = null;
            // Managers look the number up across the whole company; other users only among rows
            // they own. The update and count methods below copy this scope rule.
            if (user.LoginLevel == UserInfo.LEVEL_MANAGE)
                ds = DbAccess.ExecuteSQLForQuery(string.Format("select * from {0} where {1}='{2}' and {3}={4}", DB_TABLENAME,
                                                               F_EXPRESSNO, EscapeSql(sExpressNo), F_COMPANYID, user.CompanyID));
            else
                ds = DbAccess.ExecuteSQLForQuery(string.Format("select * from {0} where {1}='{2}' and {3}={4}", DB_TABLENAME,
                                                           F_EXPRESSNO, EscapeSql(sExpressNo), F_USERID, user.UserID));
            if (ds == null || ds.Tables[0].Rows.Count == 0) return null;
            return FillBean(ds, 0);
        }

        #region 老件扫描

        /// <summary>
        /// Lists up to iTop packages of the login user in the given state whose sign time or enter
        /// date is at or before now minus iDayAfter days. For example, iDayAfter 3 at 10:00 gives a
        /// cutoff of 10:00 three days earlier.
        /// </summary>
        internal static List<Package> SearchOldPackages(Package.ExpressState state, int iDayAfter, int iTop = 8)
        {
            List<Package> lstPack = new List<Package>();
            try
            {
                int iState = (int)state;
                DateTime dtDayAfter = DateTime.Now.AddDays(iDayAfter * -1);
                string sSql = string.Empty;
                // The cutoff is written as text and then converted in a way each dialect accepts:
                // compared as a plain literal for MySQL, cdate() for OleDb/Access,
                // convert(datetime) for anything else.
                string sDay = dtDayAfter.ToString("yyyy-MM-dd HH:mm:ss");
                if (VALVOZOConst.DataBaseType.ToLower() == "mysql")
                {
                    // MySQL caps rows with a trailing limit, while the other two branches use
                    // select top.
                    sSql = string.Format("select * from Package where {0}={1} and {2}={3} and ({4}<='{5}' or {6}<='{7}') limit {8}", F_STATE, iState,
                        F_USERID, VALVOZOConst.LoginUser.UserID,
                        F_SIGNTIME, sDay,
                        F_ENTERDATE, sDay,
                        iTop);
                }
                else if (VALVOZOConst.DataBaseType.ToLower() == "oledb" || VALVOZOConst.DataBaseType.ToLower() == "access")
                {
                    sSql = string.Format("select top {0} * from Package where {1}={2} and {3}={4} and ({5}<=cdate('{6}') or {7}<=cdate('{8}')) ", iTop, F_STATE, iState,
                        F_USERID, VALVOZOConst.LoginUser.UserID,
                        F_SIGNTIME, sDay,
                        F_ENTERDATE, sDay);
                }
                else
                {
                    sSql = string.Format("select top {0} * from Package where {1}={2} and {3}={4} and ({5}<=convert(datetime,'{6}') or {7}<=convert(datetime,'{8}')) ", iTop, F_STATE, iState,
                        F_USERID, VALVOZOConst.LoginUser.UserID,
                        F_SIGNTIME, sDay,
                        F_ENTERDATE, sDay);
                }

                DataSet dsSearch = DbAccess.ExecuteSQLForQuery(sSql);
                for (int i = 0; i < dsSearch.Tables[0].Rows.Count; i++)
                {
                    lstPack.Add(FillBean(dsSearch, i));
                }
            }
            catch (Exception ex)
            {
                // Any failure is only logged; the caller gets whatever packages were filled before
                // the error, possibly an empty list.
                LogHelper.WriteLog("扫描签收老包裹失败：" + ex.Message);
            }

            return lstPack;
        }

        #endregion

        #region 短信发送功能

        /// <summary>
        /// Sets Remark on every package id in the list through DBDAO.UpdateField and returns its
        /// row count.
        /// </summary>
        public static int UpdateRemark(List<string> lstIDs, string sFieldValue)
        {
            return DBDAO.UpdateField(lstIDs, DB_TABLENAME, F_PACKAGEID, F_REMARK, sFieldValue);
        }

        internal static int UpdateShelf(List<string> sIDList, string sFieldValue)
        {
            // Same bulk field update as UpdateRemark, applied to the Shelf column.
            return DBDAO.UpdateField(sIDList, DB_TABLENAME, F_PACKAGEID, F_SHELF, sFieldValue);
        }
        /// <summary>
        /// Moves the package with this express number to a new shelf within the login user's scope;
        /// with SyncEnterTime the enter date is also reset to the current time.
        /// </summary>
        internal static int UpdateShelfByExpressNO(string sExpressNO, string sShelf, bool SyncEnterTime = false)
        {
            //站长按单位（与SelectByExpressNO/loadPackageByExpressNO的查找范围一致），其他人只限自己的
            string sOwnerField = VALVOZOConst.LoginUser.LoginLevel == UserInfo.LEVEL_MANAGE ? F_COMPANYID : F_USERID;
            // Manager scope compares the company id, otherwise the user id; the owner field and id
            // are picked together so they always match.
            long lOwnerID = sOwnerField == F_COMPANYID ? VALVOZOConst.LoginUser.CompanyID : VALVOZOConst.LoginUser.UserID;
            string sSql = string.Empty;
            if (SyncEnterTime)
            {
                string sNow = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                sSql = string.Format("update {0} set {1}='{2}',{5}='{6}' where {3}='{4}' and {7}={8}", DB_TABLENAME, F_SHELF, EscapeSql(sShelf),
                    F_EXPRESSNO, EscapeSql(sExpressNO), F_ENTERDATE, sNow, sOwnerField, lOwnerID);
            }
            else
            {
                sSql = string.Format("update {0} set {1}='{2}' where {3}='{4}' and {5}={6}", DB_TABLENAME, F_SHELF, EscapeSql(sShelf),
                    F_EXPRESSNO, EscapeSql(sExpressNO), sOwnerField, lOwnerID);
            }
            // Returns the affected row count, which is 0 when the number exists only outside the
            // caller's scope.
            return DbAccess.ExecuteSQL(sSql);
        }

        #endregion

        #region 签收功能

        /// <summary>
        /// Sets the state of the listed package ids in batches, scoped to the login user. Signed
        /// also stamps the current time as sign time; any other state clears the sign time to null.
        /// </summary>
        public static int UpdateSignedByIDs(List<string> lstIDs, Package.ExpressState state)
        {
            int iRow = 0;
            int iTempRow = 0;
            string signTime = string.Empty;
            if (state == ExpressState.Signed)
            {
                signTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            }
            string sSql = string.Empty;
            string sIDs = string.Empty;
            // IDs are concatenated as-is into an IN list, so each entry must already be a bare
            // numeric id.
            for (int i = 0; i < lstIDs.Count; i++)
            {
                sIDs += lstIDs[i];
                // A batch is sent when i is a positive multiple of 50 or at the last id. With 120
                // ids the batches are indexes 0 to 50 (51 ids), 51 to 100 (50 ids) and 101 to 119
                // (20 ids).
                if (((i % 50) == 0 && (i > 1)) || i == lstIDs.Count - 1)
                {
                    if (string.IsNullOrEmpty(signTime))
                    {
                        sSql = string.Format("update {0} set {1}={2},{3}=null where {4} in ({5}) and {6}={7}",
                            DB_TABLENAME, F_STATE, (int)state,
                            F_SIGNTIME, F_PACKAGEID, sIDs,
                            F_USERID, VALVOZOConst.LoginUser.UserID);
                    }
                    else
                    {
                        sSql = string.Format("update {0} set {1}={2},{3}='{4}' where {5} in ({6}) and {7}={8}",
                            DB_TABLENAME, F_STATE, (int)state,
                            F_SIGNTIME, signTime, F_PACKAGEID, sIDs,
                            F_USERID, VALVOZOConst.LoginUser.UserID);
                    }

                    iTempRow = DbAccess.ExecuteSQL(sSql);
                    // Only positive counts are added, so a batch reporting a negative result does
                    // not reduce the total.
                    if (iTempRow > 0) iRow += iTempRow;
                    sIDs = string.Empty;
                }
                else
                {
                    sIDs += ",";
                }
            }

            return iRow;
        }

        /// <summary>
        /// Sets state and sign time for one express number within the login user's scope. A missing
        /// sign time is filled with now only for Signed; for other states it stays empty and the
        /// column is cleared.
        /// </summary>
        public static int UpdateSignedByExpressNO(string ExprssNO, Package.ExpressState state, string signTime = null)
        {
            if (string.IsNullOrEmpty(signTime) && state == ExpressState.Signed)
            {
                signTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            }

            //站长按单位签收（与loadPackageByExpressNO的查找范围一致），其他人只签自己的
            string sOwnerField = VALVOZOConst.LoginUser.LoginLevel == UserInfo.LEVEL_MANAGE ? F_COMPANYID : F_USERID;
            long lOwnerID = sOwnerField == F_COMPANYID ? VALVOZOConst.LoginUser.CompanyID : VALVOZOConst.LoginUser.UserID;
            string sSql = string.Empty;
            // A sign time passed by the caller is written even when the state is not Signed.
            if (string.IsNullOrEmpty(signTime))
            {
                sSql = string.Format("update {0} set {1}={2},{3}=null where {4}='{5}' and {6}={7}",
                                     DB_TABLENAME, F_STATE, (int)state,
                                     F_SIGNTIME, F_EXPRESSNO, EscapeSql(ExprssNO),
                                     sOwnerField, lOwnerID);
            }
            else
            {
                sSql = string.Format("update {0} set {1}={2},{3}='{4}' where {5}='{6}' and {7}={8}",
                                     DB_TABLENAME, F_STATE, (int)state,
                                     F_SIGNTIME, EscapeSql(signTime), F_EXPRESSNO, EscapeSql(ExprssNO),
                                     sOwnerField, lOwnerID);
            }
            return DbAccess.ExecuteSQL(sSql);
        }

        #endregion

        #region 待签收条码扫描读取模块

        /// <summary>
        /// Returns every Signed express number in the login user's company; the whole company is
        /// read, with no date filter applied in the query.
        /// </summary>
        internal static List<string> loadSignedExpressNO(int nDay)
        {
            List<string> lstSignedExpressNO = new List<string>();
            DataTable dt = DbAccess.ExecuteSQLForQuery(string.Format("select {0} from {1} where {2}={3} and {4}={5}",
                F_EXPRESSNO, DB_TABLENAME, F_COMPANYID, VALVOZOConst.LoginUser.CompanyID, F_STATE, (int)ExpressState.Signed)).Tables[0];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                lstSignedExpressNO.Add(dt.Rows[i][0].ToString());
            }
            return lstSignedExpressNO;
        }

        #endregion

        /// <summary>
        /// Sets Messaged on the listed ids; the extra true argument is passed on to
        /// DBDAO.UpdateField.
        /// </summary>
        public static int UpdateMessagedBat(List<string> lstIDs, string sFieldValue)
        {
            return DBDAO.UpdateField(lstIDs, DB_TABLENAME, F_PACKAGEID, F_MESSAGED, sFieldValue, true);
        }

        #region 扫描比对未签收

        /// <summary>
        /// Returns express numbers in the login company whose state is anything but Signed, read
        /// through the non-transactional query call, for comparison against scanned barcodes.
        /// </summary>
        internal static List<string> SearchNoSignedExpressNO()
        {
            List<string> lstNoSignedExpressNO = new List<string>();
            DataTable dt = DbAccess.ExecuteSQLForQueryNoTrans(string.Format("select {0} from {1} where {2}={3} and {4}<>{5}",
                F_EXPRESSNO, DB_TABLENAME, F_COMPANYID, VALVOZOConst.LoginUser.CompanyID, F_STATE, (int)ExpressState.Signed)).Tables[0];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                lstNoSignedExpressNO.Add(dt.Rows[i][0].ToString());
            }
            return lstNoSignedExpressNO;
        }

        #endregion

        #region 删除当前选中包裹
        /// <summary>
        /// sPackageIds is a ready comma-separated id list placed straight into IN (...). Managers
        /// may delete any of those rows in their company; other users only rows they own. user must
        /// not be null.
        /// </summary>
        public static int DeleteByPackageIDs(string sPackageIds, UserInfo user)
        {
            string sSql;

            //如果是管理员，权限是客栈权限。非管理员只能是自己录入的
            if (user.LoginLevel == VelbeTia.UserInfo.LEVEL_MANAGE)
            {
                sSql = string.Format("delete from {0} where {1} in ({2}) and {3}={4}",
                   DB_TABLENAME,
                    F_PACKAGEID, sPackageIds,
                    F_COMPANYID, user.CompanyID);
            }
            else
            {
                sSql = string.Format("delete from {0} where {1} in ({2}) and {3}={4}",
                   DB_TABLENAME,
                    F_PACKAGEID, sPackageIds,
                    F_USERID, user.UserID);
            }
            return DbAccess.ExecuteSQLNoTrans(sSql);
        }
        #endregion

        /// <summary>
        /// Counts packages in the caller's scope; a null user throws, and the WHERE fragment is
        /// passed without the keyword to DBDAO.CountTableRows.
        /// </summary>
        public static int CountAll(UserInfo user)
        {
            if (user == null) throw new Exception("会员登录信息不全!");
            string sWhere = " {0}={1} ";
            if (user.LoginLevel == UserInfo.LEVEL_MANAGE)
                sWhere = string.Format(sWhere, F_COMPANYID, user.CompanyID);
            else
                sWhere = string.Format(sWhere, F_USERID, user.UserID);

            return DBDAO.CountTableRows(DB_TABLENAME, sWhere);
        }

        #region 串号综合查询
        /// <summary>
        /// Counts the not-yet-signed packages of the recipient behind an express number. Returns 0
        /// when the number is not found or has no phone, and -1 if any query fails.
        /// </summary>
        public static int CountNoSignByExpressNO(string sExpressNO)
        {
            //站长按单位（与loadPackageByExpressNO的查找范围一致），其他人只限自己的
            string sOwnerField = VALVOZOConst.LoginUser.LoginLevel == UserInfo.LEVEL_MANAGE ? F_COMPANYID : F_USERID;
            long lOwnerID = sOwnerField == F_COMPANYID ? VALVOZOConst.LoginUser.CompanyID : VALVOZOConst.LoginUser.UserID;
            try
            {
                //先查询该快递号是否有手机号填写
                object oPhone = DbAccess.ExecuteSQLForScale(string.Format("select {0} from {1} where {2}='{3}' and {4}={5}", F_PHONE, DB_TABLENAME,
                            F_EXPRESSNO, EscapeSql(sExpressNO), sOwnerField, lOwnerID));
                // Without a phone there is nothing to group by, so 0 is returned before the count
                // query runs.
                if (oPhone == null) return 0;
                if (oPhone.ToString().Trim().Length == 0) return 0;

                // Counts by phone, not by express number, so the result includes the looked-up
                // package itself while it is unsigned. For example, a phone with two unsigned and
                // one signed package gives 2.
                object oRets = DbAccess.ExecuteSQLForScale(string.Format("select count(*)  from {0} where {1}='{2}' and {3}<>{4} and {5}={6}",
                    DB_TABLENAME,
                            F_PHONE, EscapeSql(oPhone.ToString()),
                            F_STATE, (int)ExpressState.Signed,
                            sOwnerField, lOwnerID));
                if (oRets == null) return 0;

                return Convert.ToInt32(oRets);
            }
            catch
            {
                return -1;
            }
        }

        #endregion

        #region 短信发送模块

        /// <summary>
        /// Writes Messaged and Remark of one package by its id, with no owner filter.
        /// </summary>
        internal static int UpdateMessaged(Package pkg)
        {
            return DbAccess.Update(DB_TABLENAME, new string[] { F_MESSAGED, F_REMARK }, new object[] { pkg.Messaged, pkg.Remark },
                               string.Format("{0}={1}", F_PACKAGEID, pkg.PackageId));
        }

        /// <summary>
        /// Records one SMS result for an express number. Messaged counts successful sends as
        /// positive numbers and consecutive failures as negative ones: 2 then a success gives 3, -2
        /// then a failure gives -3, and 3 then a failure gives -1.
        /// </summary>
        internal static int UpdateMessaged(string expressNO, bool sendOK, string sRemark)
        {
            int iMsgState = loadPackageMsgStateByExpressNO(expressNO);
            if (sendOK)
            {
                if (iMsgState < 0) iMsgState = 1;
                else iMsgState += 1;
            }
            else
            {
                if (iMsgState < 0) iMsgState -= 1;
                else iMsgState = -1;
            }
            // Any non-negative state means the last send worked, so the failure remark is cleared;
            // a negative state keeps the supplied remark.
            if (iMsgState >= 0) sRemark = string.Empty;
            // Both the state lookup and this update are filtered by the login user id, so rows
            // owned by another user of the company are not touched.
            return DbAccess.Update(DB_TABLENAME, new string[] { F_MESSAGED, F_REMARK }, new object[] { iMsgState, sRemark },
                                   string.Format("{0}='{1}' and {2}={3}", F_EXPRESSNO, EscapeSql(expressNO), F_USERID, VALVOZOConst.LoginUser.UserID));
        }

        #endregion

        #region 包裹信息 更新 新建 获取

        /// <summary>
        /// Saves a package: an id above 0 rewrites all 17 columns by id, anything else is forwarded
        /// to Insert. Returns -1 without touching the database when the login user or company id is
        /// below 1.
        /// </summary>
        internal static int Update(Package package)
        {
            if (VALVOZOConst.LoginUser.UserID < 1 || VALVOZOConst.LoginUser.CompanyID < 1) return -1;

            if (package.PackageId > 0)
            {
                // An empty fetch code is generated before saving, and the package object itself
                // receives the new code.
                if (string.IsNullOrEmpty(package.FetchCode))
                {
                    package.FetchCode = BuildAnFetchCode(VALVOZOConst.LoginUser, package);
                }
                string sSignTime = package.SignTime;
                // Empty sign time becomes null so the column is stored as null, not as an empty
                // date string.
                if (string.IsNullOrEmpty(package.SignTime)) sSignTime = null;
                // The column list and the value list are matched by position; adding or reordering
                // a column needs the same change in both arrays and in Insert.
                return DbAccess.Update(DB_TABLENAME, new string[]
                                                         {
                                                              F_EXPRESSCOMPANY,
                                                              F_EXPRESSNO,
                                                              F_RECEIVER,
                                                              F_PHONE, F_FETCHCODE,
                                                              F_REMARK,
                                                              F_SHELF,
                                                              F_STATE, F_OPERATOR,
                                                              F_ENTERDATE, F_MESSAGED,
                                                              F_FEESTATE, F_FEESUM, 
                                                              F_SIGNTIME,F_USERID,F_COMPANYID,F_Group
                                                         }, new object[]
                                                                {
                                                                    package.ExpressCompany,
                                                                    package.ExpressNO,
                                                                    package.Receiver,
                                                                    package.Phone, package.FetchCode,
                                                                    package.Remark,
                                                                    package.Shelf,
                                                                    package.State, package.Operator,
                                                                    package.EnterDate, package.Messaged,
                                                                    package.FeeState, package.FeeSum,
                                                                    sSignTime, package.UserID,package.CompanyID,package.PersonGroup
                                                                },
                                   string.Format("{0}={1}", F_PACKAGEID, package.PackageId));
            }
            else
            {
                return Insert(package);
            }
        }

        /// <summary>
        /// Inserts a new row with the same 17 columns and the same fetch-code and sign-time
        /// handling as Update, returning DbAccess.Insert's result, or -1 when no valid login is
        /// set.
        /// </summary>
        public static int Insert(Package package)
        {
            if (VALVOZOConst.LoginUser.UserID < 1 || VALVOZOConst.LoginUser.CompanyID < 1) return -1;
            if (string.IsNullOrEmpty(package.FetchCode))
            {
                package.FetchCode = BuildAnFetchCode(VALVOZOConst.LoginUser, package);
            }
            string sSignTime = package.SignTime;
            if (string.IsNullOrEmpty(package.SignTime)) sSignTime = null;

            return DbAccess.Insert(DB_TABLENAME, new string[]
                                                           {
                                                              F_EXPRESSCOMPANY,F_EXPRESSNO,F_RECEIVER,F_PHONE,F_FETCHCODE,
                                                              F_REMARK,F_SHELF,F_STATE,F_OPERATOR,F_ENTERDATE,F_MESSAGED,
                                                              F_FEESTATE,F_FEESUM, F_SIGNTIME,F_USERID,F_COMPANYID,F_Group
                                                          }, new object[]
                                                                 {
                                                                     package.ExpressCompany,
                                                                     package.ExpressNO,
                                                                     package.Receiver,
                                                                     package.Phone, package.FetchCode,
                                                                     package.Remark,
                                                                     package.Shelf,
                                                                     package.State, package.Operator,
                                                                     package.EnterDate, package.Messaged,
                                                                     package.FeeState, package.FeeSum,
                                                                     sSignTime, package.UserID,package.CompanyID,package.PersonGroup
                                                                 }
                                   );
        }

        /// <summary>
        /// Loads one package by id with no user or company filter; returns null when no row
        /// matches.
        /// </summary>
        internal static Package LoadByPackageID(long packageId)
        {
            DataSet ds = DbAccess.Select(DB_TABLENAME, new string[] { "*" },
                                         string.Format("{0}={1}", F_PACKAGEID, packageId));
            if (ds.Tables[0].Rows.Count > 0)
            {
                return FillBean(ds, 0);
            }
            return null;
        }

        /// <summary>
        /// Finds the first package with this express number in the caller's scope (company for
        /// managers, own rows otherwise), or null. user must not be null.
        /// </summary>
        public static Package SelectByExpressNO(string expressNO, UserInfo user)
        {
            DataSet ds;
            if (user.LoginLevel == VelbeTia.UserInfo.LEVEL_MANAGE)
                ds = DbAccess.Select(DB_TABLENAME, new string[] { "*" },
                                         string.Format("{0}='{1}' and {2}={3}", F_EXPRESSNO, EscapeSql(expressNO), F_COMPANYID, user.CompanyID));
            else
                ds = DbAccess.Select(DB_TABLENAME, new string[] { "*" },
                         string.Format("{0}='{1}' and {2}={3}", F_EXPRESSNO, EscapeSql(expressNO), F_USERID, user.UserID));
            if (ds.Tables[0].Rows.Count > 0)
            {
                return FillBean(ds, 0);
            }
            return null;
        }

        #endregion

        #region 工具方法

        /// <summary>
        /// Maps row iRow of the first table to a Package. Id, Messaged, State, UserID and CompanyID
        /// use Parse, so a null or non-numeric value in those columns throws; the text columns take
        /// the value's ToString, which is empty for database nulls.
        /// </summary>
        internal static Package FillBean(DataSet ds, int iRow = 0)
        {
            Package l_Package = new Package();
            l_Package.PackageId = long.Parse(ds.Tables[0].Rows[iRow][F_PACKAGEID].ToString());
            l_Package.ExpressCompany = ds.Tables[0].Rows[iRow][F_EXPRESSCOMPANY].ToString();
            l_Package.ExpressNO = ds.Tables[0].Rows[iRow][F_EXPRESSNO].ToString();
            l_Package.Messaged = int.Parse(ds.Tables[0].Rows[iRow][F_MESSAGED].ToString());
            l_Package.Receiver = ds.Tables[0].Rows[iRow][F_RECEIVER].ToString();
            l_Package.Phone = ds.Tables[0].Rows[iRow][F_PHONE].ToString();
            l_Package.Remark = ds.Tables[0].Rows[iRow][F_REMARK].ToString();
            l_Package.State = int.Parse(ds.Tables[0].Rows[iRow][F_STATE].ToString());
            l_Package.Shelf = ds.Tables[0].Rows[iRow][F_SHELF].ToString();
            l_Package.FeeSum = ds.Tables[0].Rows[iRow][F_FEESUM].ToString();
            l_Package.FetchCode = ds.Tables[0].Rows[iRow][F_FETCHCODE].ToString();

            int iFeeState = 0;
            // FeeState is read leniently and reduced to 0 or 1: a null or non-numeric value gives
            // 0 and any non-zero number gives 1.
            int.TryParse(ds.Tables[0].Rows[iRow][F_FEESTATE].ToString(), out iFeeState);
            l_Package.FeeState = iFeeState == 0 ? 0 : 1;
            l_Package.UserID = long.Parse(ds.Tables[0].Rows[iRow][F_USERID].ToString());
            l_Package.CompanyID = long.Parse(ds.Tables[0].Rows[iRow][F_COMPANYID].ToString());
            l_Package.Operator = ds.Tables[0].Rows[iRow][F_OPERATOR].ToString();
            l_Package.EnterDate = ds.Tables[0].Rows[iRow][F_ENTERDATE].ToString();
            l_Package.SignTime = ds.Tables[0].Rows[iRow][F_SIGNTIME].ToString();
            // The group column is read inside a try, so a result without that column leaves
            // PersonGroup unset instead of failing the whole row.
            try
            {
                l_Package.PersonGroup = ds.Tables[0].Rows[iRow][F_Group] == null ? "" : ds.Tables[0].Rows[iRow][F_Group].ToString();
            }
            catch
            {

            }
            return l_Package;
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal, for example O'Neil
        /// becomes O''Neil; null passes through as null.
        /// </summary>
        private static string EscapeSql(string sValue)
        {
            return sValue == null ? null : sValue.Replace("'", "''");
        }

        //字符串长度函数：mysql 为 length，sqlserver 与 access 为 len
        private static string SqlLength()
        {
            // Any DataBaseType other than mysql, compared case-insensitively, gets len.
            return VALVOZOConst.DataBaseType.ToLower() == "mysql" ? "length" : "len";
        }

        #endregion 工具方法

        #region 界面初始化使用的方法 AutoCompleteSource

        /// <summary>
        /// Returns the distinct, non-empty express company names used by the login user, in
        /// descending order, for autocomplete; an empty array when there are none.
        /// </summary>
        public static string[] LoadExpressCompany()
        {
            string sSql = string.Format("select distinct {0} from {1} where {2}={3} and {0}<>'' and {0} is not null order by {0} desc ", F_EXPRESSCOMPANY, DB_TABLENAME, F_USERID, VALVOZOConst.LoginUser.UserID);
            Console.WriteLine(sSql);
            DataSet ds = DbAccess.ExecuteSQLForQuery(sSql);

            int total = ds.Tables[0].Rows.Count;
            if (total == 0)
            {
                return new string[0];
            }

            ds.Tables[0].Rows[0][0].ToString();
            string[] sRtn = new string[total];
            for (int i = 0; i < total; i++)
            {
                sRtn[i] = ds.Tables[0].Rows[i][0].ToString();
            }
            return sRtn;
        }

        /// <summary>
        /// Returns the distinct, non-empty shelves in ascending order; the filter uses
        /// VALVOZOConst.LoginUser, not the user argument.
        /// </summary>
        internal static string[] LoadShelfUsed(UserInfo user)
        {
            string sSql = string.Format("select distinct {0} from {1} where {2}={3} and {0}<>'' and {0} is not null order by {0}", F_SHELF, DB_TABLENAME, F_USERID, VALVOZOConst.LoginUser.UserID);
            DataSet ds = DbAccess.ExecuteSQLForQueryNoTrans(sSql);

            int total = ds.Tables[0].Rows.Count;
            if (total == 0)
            {
                return new string[0];
            }

            ds.Tables[0].Rows[0][0].ToString();
            string[] sRtn = new string[total];
            for (int i = 0; i < total; i++)
            {
                sRtn[i] = ds.Tables[0].Rows[i][0].ToString();
            }
            return sRtn;
        }

        #endregion


        #region 语音播报的方法

        /// <summary>
        /// Joins with commas the distinct, non-null fetch codes of the user's NoSigned or Excepted
        /// packages for one phone, for example "07012,07015"; returns an empty string when there
        /// are none.
        /// </summary>
        internal static string LoadAllFetchCodeByHandset(string sHandset, UserInfo user)
        {
            //普通感谢短信 通知短信
            string sRet = "";
            string sState = ((int)ExpressState.NoSigned) + "," + ((int)ExpressState.Excepted);
            string sql = string.Format("select distinct {0} from {1} where {2}={3} and {4}='{5}' and {6} in({7}) and {0} is not null",
                F_FETCHCODE, DB_TABLENAME,
                F_USERID, user.UserID, F_PHONE, EscapeSql(sHandset), F_STATE, sState);
            DataSet ds = DbAccess.ExecuteSQLForQueryNoTrans(sql);
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                if (i == 0)
                    sRet = ds.Tables[0].Rows[i][0].ToString();
                else
                {
                    sRet += "," + ds.Tables[0].Rows[i][0].ToString();
                }
            }
            return sRet;
        }

        #endregion


        #region 短信接口返回发送状态

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="sPackageID"></param>
        /// <param name="ret"></param>
        /// <param name="sOutMsg"></param>
        internal static void SendMessageReturn(string sPackageID, bool ret, string sOutMsg)
        {
            // long.Parse throws when sPackageID is not numeric; an id that matches no row just
            // returns.
            Package pk = LoadByPackageID(long.Parse(sPackageID));
            if (pk == null) return;
            if (ret)
            {
                // On success the counter follows the same rule as UpdateMessaged(string, bool,
                // string): a negative value restarts at 1, otherwise it goes up by one, and the
                // remark is cleared.
                if (pk.Messaged < 0) pk.Messaged = 1;
                else pk.Messaged += 1;
                pk.Remark = "";
            }
            else
            {
                // On failure a zero or negative counter becomes -1, while a positive counter is
                // left as it is; for example 2 stays 2 and only the remark changes.
                if (pk.Messaged <= 0)
                    pk.Messaged = -1;
                pk.Remark = sOutMsg;
            }
            // Persists the changed Messaged and Remark through the package's own UpdateMessaged.
            pk.UpdateMessaged();
            pk = null;
        }

        /// <summary>
        /// 通过手机号来修改短信发送状态
        /// </summary>
        /// <param name="sHandset"></param>
        /// <param name="ret"></param>
        /// <param name="sOutMsg"></param>
        internal static void SendMessageReturnByHandset(string sHandset, UserInfo user, bool ret, string sOutMsg)
        {
            // Picks the user's NoSigned and Excepted packages for this phone, the same set
            // LoadAllFetchCodeByHandset reads codes from, so one SMS result updates every package
            // that message covered.
            string sql = string.Format("Select PackageId from Package where Phone='{0}' and {3}={4} and State in ({1},{2})",
                EscapeSql(sHandset), (int)ExpressState.NoSigned, (int)ExpressState.Excepted, F_USERID, user.UserID);
            DataSet ds = DbAccess.ExecuteSQLForQueryNoTrans(sql);
            long iPackageID = 0;
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                iPackageID = long.Parse(ds.Tables[0].Rows[i][0].ToString());
                Package pk = LoadByPackageID(iPackageID);
                // A package that cannot be loaded ends the whole method, so rows after it are not
                // updated.
                if (pk == null) return;
                if (ret)
                {
                    if (pk.Messaged < 0) pk.Messaged = 1;
                    else pk.Messaged += 1;
                    pk.Remark = "";
                }
                else
                {
                    if (pk.Messaged <= 0)
                        pk.Messaged = -1;
                    // The failure text is appended only if the remark does not already contain it,
                    // so repeated identical failures do not grow the remark.
                    if (pk != null && !pk.Remark.Contains(sOutMsg))
                        pk.Remark += sOutMsg;
                    LogHelper.WriteLog(sHandset + "短信发送失败:" + sOutMsg);
                }
                pk.UpdateMessaged();
                pk = null;
            }
        }
        #endregion

        #region 获取包裹的短信发送状态
        /// <summary>
        /// Returns the Messaged value of the login user's package with this express number, 0 when
        /// no row is found; any error, including a non-numeric value, is rethrown with its message
        /// prefixed.
        /// </summary>
        private static int loadPackageMsgStateByExpressNO(string expressNO)
        {
            try
            {
                string sql = string.Format("select {0} from {1} where {2}={3} and {4}='{5}'", F_MESSAGED, DB_TABLENAME, F_USERID,
                    VALVOZOConst.LoginUser.UserID, F_EXPRESSNO, EscapeSql(expressNO));
                object oRet = DbAccess.ExecuteSQLForScale(sql);
                if (oRet != null)
                {
                    return int.Parse(oRet.ToString());
                }
                return 0;
            }
            catch (Exception ex)
            {
                throw new Exception("查询包裹短信状态失败：" + ex.Message);
            }
        }
        #endregion

        #region 包裹操作

        /// <summary>
        /// Counts the user's NoSigned packages on one shelf; the shelf fetch-code generator uses it
        /// to choose between 3-digit and 4-digit suffixes.
        /// </summary>
        internal static int WaitingPackageShelfCount(UserInfo user, string shelfName)
        {
            try
            {
                string sql = string.Format("select count(*) from {0} where {1}={2} and {3}='{4}' and {5}={6}",
                    DB_TABLENAME, F_USERID, user.UserID, F_SHELF, EscapeSql(shelfName), F_STATE, (int)ExpressState.NoSigned);
                object oRet = DbAccess.ExecuteSQLForScale(sql);
                if (oRet != null)
                {
                    return int.Parse(oRet.ToString());
                }
                return 0;
            }
            catch (Exception ex)
            {
                throw new Exception("计算今日包裹数失败!" + ex.Message);
            }
        }

        /// <summary>
        /// Counts packages entered on the given calendar day, from 00:00:00 to 23:59:59, in the
        /// caller's scope (company for managers, own user otherwise). Errors are rethrown with a
        /// prefixed message.
        /// </summary>
        internal static int TodayPackagerCount(UserInfo user, DateTime today)
        {
            try
            {
                string sql;
                string sTime = today.ToString("yyyy-MM-dd") + " 00:00:00";
                // The two date conditions are built with the configured database type so the date
                // literal suits the dialect.
                FilterParam fp = new FilterParam(F_ENTERDATE, sTime, FilterParam.FieldType.DateTime, FilterParam.SQLOperator.GreaterOrEqual, "or");
                string sWhere = fp.JoinCondition("", VALVOZOConst.DataBaseType);
                sTime = today.ToString("yyyy-MM-dd") + " 23:59:59";
                fp = new FilterParam(F_ENTERDATE, sTime, FilterParam.FieldType.DateTime, FilterParam.SQLOperator.LessOrEqual, "or");
                sWhere = fp.JoinCondition(sWhere, VALVOZOConst.DataBaseType);
                if (user.LoginLevel == VelbeTia.UserInfo.LEVEL_MANAGE)
                {
                    fp = new FilterParam(F_COMPANYID, user.CompanyID.ToString(), FilterParam.FieldType.String, FilterParam.SQLOperator.Equal, "or");
                }
                else
                {
                    fp = new FilterParam(F_USERID, user.UserID.ToString(), FilterParam.FieldType.String, FilterParam.SQLOperator.Equal, "or");
                }
                sWhere = fp.JoinCondition(sWhere, "sqlserver");
                sql = string.Format("select count(*) from {0} where {1}", DB_TABLENAME, sWhere);
                object oRet = DbAccess.ExecuteSQLForScale(sql);
                if (oRet != null)
                {
                    return int.Parse(oRet.ToString());
                }
                return 0;
            }
            catch (Exception ex)
            {
                throw new Exception("计算今日包裹数失败!" + ex.Message);
            }
        }
        #endregion


        #region 批量转移到指定用户下

        /// <summary>
        /// Lets a manager reassign packages of their own company to another user; non-managers get
        /// -1 and a message, and the total updated row count is returned otherwise.
        /// </summary>
        internal static int Move2User(List<string> idList, long DestUserId, out string ReturnMsg)
        {
            int iRet = 0; ;
            if (VALVOZOConst.LoginUser.LoginLevel != UserInfo.LEVEL_MANAGE)
            {
                ReturnMsg = "非管理员不允许操作！";
                return -1;
            }

            ReturnMsg = string.Empty;
            // The column names are filled in first and " in({0})" is appended afterwards, so the
            // second string.Format only inserts the id list.
            string sSql = string.Format("update {0} set {1}={2} where {3}={4} and {5}",
                DB_TABLENAME,
                F_USERID, DestUserId,
                F_COMPANYID, VALVOZOConst.LoginUser.CompanyID, F_PACKAGEID);
            sSql += " in({0})";
            string sIDs = string.Empty;
            // IDs are walked from the end and a batch is sent whenever i is a multiple of 25. With
            // 60 ids the batches are indexes 59 to 50, 49 to 25 and 24 to 0; i always reaches 0,
            // so the last batch is always sent.
            for (int i = idList.Count - 1; i > -1; i--)
            {
                if (sIDs.Length == 0) sIDs = idList[i];
                else sIDs = sIDs + "," + idList[i];

                if (i % 25 == 0)
                {
                    iRet += DbAccess.ExecuteSQL(string.Format(sSql, sIDs));
                    sIDs = "";
                }
            }
            return iRet;
        }

        #endregion

        #region 取件码自动生成
        /// <summary>
        /// Produces a fetch code following the configured VALVOZOConst.FetchCodeRule. The shelf
        /// rules need pk with a shelf, the no-fetch-code rule gives an empty string, and any
        /// unlisted rule falls back to a 5-digit random code.
        /// </summary>
        internal static string BuildAnFetchCode(UserInfo user, Package pk = null)
        {
            string sRet = string.Empty;
            if (VALVOZOConst.FetchCodeRule == UserConfig.FETCHCODERULE_TODAYORDER)
                sRet = BuildAnFetchCodeDayOrder(user);
            else if (VALVOZOConst.FetchCodeRule == UserConfig.FETCHCODERULE_TODAYRANDOM)
                sRet = BuildAnFetchCodeDayRandom(user);
            else if (VALVOZOConst.FetchCodeRule == UserConfig.FETCHCODERULE_SHELFRANDOM)
                sRet = BuildAnFetchCodeShelfRandom(user, pk);
            else if (VALVOZOConst.FetchCodeRule == UserConfig.FETCHCODERULE_SHELFORDER)
                sRet = BuildAnFetchCodeShelfOrder(user, pk);
            else if (VALVOZOConst.FetchCodeRule == UserConfig.FETCHCODERULE_NOFETCHCODE)
            {
                sRet = "";
                return sRet;
            }
            else
            {
                sRet = BuildAnFetchCodeRadom(user);
            }
            return sRet;
        }

        /// <summary>
        /// 取件码是否已存在
        /// </summary>
        /// <param name="sCode"></param>
        /// <param name="user"></param>
        /// <returns></returns>
        internal static bool FetchCodeExist(string sCode, UserInfo user)
        {
            string sSql = "select FetchCode from " + DB_TABLENAME + " where FetchCode='{0}' and {1}={2}";
            object oRet = DbAccess.ExecuteSQLForScale(string.Format(sSql, EscapeSql(sCode), F_USERID, user.UserID));
            return oRet != null;
        }

        /// <summary>
        /// Counts the user's packages carrying this code, in any state.
        /// </summary>
        internal static int FetchCodeCount(string sCode, UserInfo user)
        {
            string sSql = "select count(*) from " + DB_TABLENAME + " where FetchCode='{0}' and {1}={2}";
            object oRet = DbAccess.ExecuteSQLForScale(string.Format(sSql, EscapeSql(sCode), F_USERID, user.UserID));

            return int.Parse(oRet.ToString());
        }

        /// <summary>
        /// 随机算出一个取件码
        /// 最多避免了50次
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        internal static string BuildAnFetchCodeRadom(UserInfo user)
        {
            // The generated code is numeric only, so it is placed in the query without escaping.
            string sSql = "select FetchCode from " + DB_TABLENAME + " where FetchCode='{0}' and {1}={2}";
            Random random;
            for (int i = 0; i < 50; i++)
            {
                // The seed comes from the current time as HHmmssfff plus the attempt number; the
                // largest value, 235959999, still fits in an int.
                random = new Random(int.Parse(DateTime.Now.ToString("HHmmssfff")) + i);
                // Random.Next excludes its upper bound, so codes range from 10000 to 99998.
                string sCode = random.Next(10000, 99999).ToString();
                object oRet = DbAccess.ExecuteSQLForScale(string.Format(sSql, sCode, F_USERID, user.UserID));
                if (oRet == null)
                {
                    return sCode;
                }
            }
            // After 50 codes that all exist for this user, generation fails with an exception
            // instead of returning a duplicate.
            throw new Exception("数据条目过多生成取件码失败（重复过多）！");
        }

        /// <summary>
        /// 产生数日取件码，日期+001序列
        /// </summary>
        /// <returns></returns>
        internal static string BuildAnFetchCodeDayOrder(UserInfo user)
        {
            string sDay = DateTime.Now.Day.ToString("00");
            if (sDay.Length == 1) sDay = "0" + sDay;

            try
            {
                // Codes starting with the day prefix are sorted longest first, then highest first,
                // so "071000" ranks above "07999" and the first value returned is the latest in
                // the sequence.
                string sSql = string.Format("select FetchCode from {0} where {1}={2} and FetchCode like '{3}%' and FetchCode is not null order by {4}(FetchCode) DESC,FetchCode DESC",
                    DB_TABLENAME, F_USERID, user.UserID, sDay, SqlLength());
                object oRet = DbAccess.ExecuteSQLForScale(sSql);
                if (oRet == null)
                {
                    return sDay + "001";
                }
                sSql = oRet.ToString();
                // The part after the 2-character prefix is incremented. For example "07042" gives
                // 43, so "07043"; "07999" gives 1000, so "071000". A non-numeric suffix throws and
                // is reported through the catch.
                int iOrder = int.Parse(sSql.Substring(2)) + 1;
                // Numbers below 100 are padded to three digits, 5 becomes "005"; larger numbers
                // are written in full.
                if (iOrder < 100) return sDay + iOrder.ToString("000");
                return sDay + iOrder.ToString();
            }
            catch (Exception ex)
            {
                throw new Exception("生成序列取件码失败,请联系系统管理员！" + ex.Message);
            }
        }
        /// <summary>
        /// 产生当日随机取件码，在当日包裹数小于900时如001-999   4位数
        /// </summary>
        /// <returns></returns>
        internal static string BuildAnFetchCodeDayRandom(UserInfo user)
        {
            string sDay = DateTime.Now.Day.ToString("00");

            int iTodayCount = TodayPackagerCount(user, DateTime.Now);
            Random random;
            for (int i = 0; i < 50; i++)
            {
                // Adding i * i to the time seed makes each attempt's seed different even when the
                // clock has not moved between attempts.
                random = new Random(int.Parse(DateTime.Now.ToString("HHmmssfff")) + i * i);
                string sCode = string.Empty;
                if (iTodayCount > 900) sCode = sDay + random.Next(1000, 9999).ToString();
                else sCode = sDay + random.Next(1, 999).ToString("000");

                object oRet = DbAccess.ExecuteSQLForScale(string.Format("select FetchCode from {0} where {1}={2} and FetchCode='{3}'",
                    DB_TABLENAME, F_USERID, user.UserID, sCode));
                // Uniqueness is checked against all the user's packages, whatever their state.
                if (oRet == null || oRet.ToString().Length == 0)
                {
                    return sCode;
                }
            }
            throw new Exception("数据条目过多生成取件码失败（重复过多）！");
        }


        /// <summary>
        /// 产生分架随机取件码 5位数--101-999
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        internal static string BuildAnFetchCodeShelfRandom(UserInfo user, Package pk)
        {
            if (pk == null || string.IsNullOrEmpty(pk.Shelf)) return "N0000";
            string sShelfCode = ShelfCache.getInstance().LoadShelfCodeByName(pk.Shelf);

            int iShelfCount = WaitingPackageShelfCount(user, pk.Shelf);//的当天不同架子的取件码不能重复
            string sSql = string.Empty;
            Random random;
            string sCode = string.Empty;
            for (int i = 0; i < 50; i++)
            {
                random = new Random(int.Parse(DateTime.Now.ToString("HHmmssfff")) + i * i);
                if (iShelfCount > 500) sCode = sShelfCode + random.Next(1000, 9999).ToString();
                else sCode = sShelfCode + random.Next(1, 999).ToString("000");

                // Only NoSigned packages are checked for clashes, so codes of signed packages may
                // be handed out again.
                sSql = string.Format("select FetchCode from {0} where {1}={2} and {3}={4} and  FetchCode='{5}'",
                    DB_TABLENAME, F_USERID, user.UserID, F_STATE, (int)ExpressState.NoSigned, sCode);
                object oRet = DbAccess.ExecuteSQLForScale(sSql);
                Console.WriteLine(string.Format("{0}次-oRet={1}", i, oRet));
                if (oRet == null || oRet.ToString().Length == 0)
                {
                    return sCode;
                }
            }
            // After 50 clashing attempts it returns the shelf code plus "000" instead of throwing.
            return sShelfCode + "000";
        }


        /// <summary>
        /// 产生分架顺序取件码序列
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        internal static string BuildAnFetchCodeShelfOrder(UserInfo user, Package pk)
        {
            if (pk == null || string.IsNullOrEmpty(pk.Shelf)) return "N0000";
            string sShelfCode = ShelfCache.getInstance().LoadShelfCodeByName(pk.Shelf);//的当天不同架子的取件码不能重复

            string sSql = string.Format("select max(FetchCode) from {0} where {1}={2} and {3}={4} and  {5}='{6}'",
                                    DB_TABLENAME, F_USERID, user.UserID, F_STATE, (int)ExpressState.NoSigned, F_SHELF, EscapeSql(pk.Shelf));
            object oRet = DbAccess.ExecuteSQLForScale(sSql);
            // With no waiting package on the shelf the sequence starts at 001.
            if (oRet == null || oRet.ToString().Length == 0)
                return sShelfCode + "001";
            else
            {
                string sOldMax = oRet.ToString();
                // The highest code is only continued when it carries the current shelf code;
                // otherwise the sequence restarts at 001.
                if (sOldMax.StartsWith(sShelfCode)) //以当前架子的前缀开头
                {
                    sOldMax = sOldMax.Substring(sShelfCode.Length);
                    // For example, with shelf code "A" and highest "A041" the next code is "A042".
                    // A suffix that is not a number makes long.Parse throw.
                    sOldMax = (long.Parse(sOldMax) + 1).ToString();

                    // Once the suffix would pass 999 it stays at "999", so later packages on a
                    // full shelf share that code; short results are left-padded, for example 7
                    // becomes "007".
                    if (sOldMax.Length > 3) sOldMax = "999";
                    else if (sOldMax.Length < 3) sOldMax = sOldMax.PadLeft(3, '0');
                }
                else
                {
                    sOldMax = "001";
                }
                return sShelfCode + sOldMax;
            }
        }
        #endregion
        #region 修改当前包裹对应的快递公司
        /// <summary>
        /// 修改当前包裹对应的快递公司
        /// </summary>
        /// <param name="sNewExpress">包裹预期修改的快递公司名称</param>
        /// <returns></returns>
        internal static int UpdateExpressCompanyByID(string packageid, string sNewExpress)
        {
            string sSql = string.Format("UPDATE {0} set {1}='{2}' where {3}={4} and {5}={6}", DB_TABLENAME, F_EXPRESSCOMPANY, EscapeSql(sNewExpress.Trim()), F_PACKAGEID, packageid, F_COMPANYID, VALVOZOConst.LoginUser.CompanyID);
            return DbAccess.ExecuteSQL(sSql);
        }
        #endregion
    }
}
