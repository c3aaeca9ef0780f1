/*
 * Data access for archived packages kept in the OldPackage table: deleting one by numeric id,
 * inserting a Package, counting rows, and moving records back out as problem packages. The move
 * loads each archived row through loadByPackageID, sets its state to Problem, inserts it through
 * PackageDAO, and deletes the archived row only when that insert returns 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DbService;
using System.Data;
using RenvaNo.VALVOZOHelper;
namespace DrabeVex.DAO
{
    class OldPackage : Package { }

    /// <summary>
    /// 历史包裹数据访问类
    /// </summary>
    class OldPackageDAO:OldPackage
    {
        public OldPackageDAO() : base() { }
        /// <summary>
        /// Every query in this class targets the table named here.
        /// </summary>
        public static string DB_TABLENAME = "OldPackage";

        public void main()
        {
            OldPackageDAO optObj = new OldPackageDAO();
        }

        /// <summary>
        /// 删除指定记录
        /// </summary>
        /// <param name="sPackageid"></param>
        /// <returns></returns>
        internal static int DeleteByPackageID(string sPackageid)
        {
            long id;
            // Parsing to long first means only a number is formatted into the SQL; non-numeric
            // input returns 0 without querying.
            if (!long.TryParse(sPackageid, out id)) return 0;
            string sql = string.Format("delete from {0} where {1}={2} ", DB_TABLENAME, F_PACKAGEID, id);
            return DbService.DbAccess.ExecuteSQL(sql);
        }

        /// <summary>
        /// 插入快递记录成功返回1
        /// </summary>
        /// <param name="package"></param>
        /// <returns></returns>
        internal static int Insert(Package package)
        {
            // Columns and values are paired by position, so both arrays must keep the same order;
            // the package id is not written.
            return DbAccess.Insert(DB_TABLENAME, new String[]{
    F_EXPRESSCOMPANY,F_EXPRESSNO,F_RECEIVER,F_PHONE,F_PINYINCODE,
    F_FETCHCODE,F_REMARK,F_SHELF,F_STATE,F_OPERATOR,
    F_ENTERDATE,F_MESSAGED,F_FEESTATE,F_FEESUM, F_SIGNTIME}, new Object[]{
    package.ExpressCompany,package.ExpressNO,package.Receiver,package.Phone,package.PinYinCode,
    package.FetchCode,package.Remark,package.Shelf,package.State,package.Operator,
    package.EnterDate,package.Messaged,package.FeeState,package.FeeSum, package.SignTime});
        }

        /// <summary>
        /// 转移历史包裹到问题件
        /// </summary>
        /// <param name="sIDList"></param>
        /// <returns></returns>
        internal static int MoveToProblemPackage(List<string> sIDList)
        {
            try
            {
                // A null list throws here and is caught below, returning -1.
                if (sIDList.Count == 0) return 0;
                Package pkg = null;
                int iMoved = 0;
                foreach (string id in sIDList)
                {
                    pkg = loadByPackageID(id);
                    // Ids that fail to parse or match no row are skipped and not counted.
                    if (pkg == null) continue;
                    pkg.State = (int)Package.ExpressState.Problem;
                    //如果转换成功
                    if (PackageDAO.Insert(pkg) == 1)
                    {
                        // Deleting only after a successful insert keeps a record in this table
                        // when the insert fails; the delete's own result is not checked.
                        DeleteByPackageID(pkg.PackageId.ToString());
                        iMoved++;
                    }
                    else
                    {
                        LogHelper.WriteLog("历史包裹转回问题件失败！PackageId=" + pkg.PackageId);
                    }
                }
                return iMoved;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("历史包裹转移问题件失败：" + ex.Message);
                // -1 separates an exception from zero moves; records moved before the exception
                // stay moved.
                return -1;
            }
        }

        /// <summary>
        /// 根据订单编号获取快递对象
        /// </summary>
        /// <param name="pkgid"></param>
        /// <returns></returns>
        private static Package loadByPackageID(string pkgid)
        {
            long id;
            if (!long.TryParse(pkgid, out id)) return null;
            DataSet ds = DbAccess.Select(DB_TABLENAME, new String[] { "*" }, string.Format("{0}={1}", F_PACKAGEID, id));
            // Only the first matching row, index 0, is turned into a Package.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return PackageDAO.FillBean(ds, 0);
            }
            else return null;
        }

        /// <summary>
        /// 统计记录总数
        /// </summary>
        /// <returns></returns>
        internal static object CountAll()
        {
            return DbService.DBDAO.CountTableRows(DB_TABLENAME);
        }
    }
}
