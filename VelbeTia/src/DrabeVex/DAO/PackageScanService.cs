/*
 * Moves aged package records into the history table: the lazily created single instance runs
 * DoScanAction, which fetches old packages through PackageDAO, copies each one through
 * OldPackageDAO and removes the original only after its copy succeeds.
 */
using Dao.PackageRelated;
using System;
using System.Collections.Generic;
using RenvaNo.VALVOZOHelper;

namespace DrabeVex.DAO
{
    class PackageScanService
    {
        #region 懒汉式单例
        static PackageScanService scanInstance = null;
        private PackageScanService() { } //圈起构造
        /// <summary>
        /// Creates the instance on the first call and returns that same object on every later call.
        /// </summary>
        public static PackageScanService getInstance()
        {
            if (scanInstance == null)
            {
                scanInstance = new PackageScanService();
            }
            return scanInstance;
        }
        #endregion
        /// <summary>
        /// 执行扫描，将首次扫描时间超过指定天数的包裹转入历史表！
        /// </summary>
        public void DoScanAction(int iDayAfter=30)
        {
            try
            {
                List<Package> listOldPackage = PackageDAO.SearchOldPackages(iDayAfter, 10);
                if (listOldPackage.Count == 0) return;
                foreach (Package item in listOldPackage)
                {
                    // The original is deleted only when Insert reports exactly 1, so a failed copy
                    // leaves the package where it is and only its id is logged.
                    if (OldPackageDAO.Insert(item) == 1)
                    {
                        PackageDAO.DeleteByPackageID(item.PackageId.ToString());
                    }
                    else
                    {
                        LogHelper.WriteLog("转移历史包裹失败！PackageId=" + item.PackageId);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("历史包裹转移失败："+ex.Message);
            }
        }
    }
}
