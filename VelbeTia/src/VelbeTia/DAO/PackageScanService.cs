/*
 * Moves aged packages from the live package table into the old-package table, one at a time,
 * through one lazily created instance. DoScanAction first searches for signed packages older than
 * iDayAfter days. Only if none are found does it search for excepted packages older than 90 days.
 * Each package is deleted from the live table only after its history insert reports exactly one
 * row. The method returns the count found, 0 when both searches are empty, or -1 on an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RenvaNo.VALVOZOHelper;

namespace VelbeTia.DAO
{
    class PackageScanService
    {

        private PackageScanService() { }

        private static PackageScanService scanInstance = null;

        /// <summary>
        /// Creates the instance on the first call and returns that same object afterwards; the
        /// private constructor leaves this as the only way to obtain one.
        /// </summary>
        public static PackageScanService getInstance()
        {
            if (scanInstance == null)
            {
                scanInstance = new PackageScanService();
            }
            return scanInstance;
        }

        public int DoScanAction(int iDayAfter = 30)
        {
            List<Package> pkgs = new List<Package>();
          
            try
            {
                Console.WriteLine(string.Format("[{0}]扫描已签收件待规整!", System.DateTime.Now));
                pkgs = PackageDAO.SearchOldPackages(Package.ExpressState.Signed, iDayAfter, 30);//30天之前
                // The excepted search runs only when no signed packages were found, so one call
                // moves packages of a single category.
                if (pkgs.Count == 0)//扫描一下90天之前的问题件
                {
                    pkgs = PackageDAO.SearchOldPackages(Package.ExpressState.Excepted, 90,50);//90天之前
                    if (pkgs.Count == 0)
                        return 0;
                }

                Console.WriteLine(string.Format("[{0}]扫描到已签收件数：", System.DateTime.Now) + pkgs.Count);
                foreach (Package pkg in pkgs)
                {

                    // Excepted packages get a prefix on Remark before the copy, so the history row
                    // can be told apart from a normally signed one.
                    if(pkg.State == (int)Package.ExpressState.Excepted)
                        pkg.Remark = "超时问题件:"+pkg.Remark;
                    // A failed insert leaves the package in the live table, and it is only logged;
                    // it still counts toward the returned total.
                    if (OldPackageDAO.Insert(pkg) == 1)
                    {
                        PackageDAO.DeleteByPackageIDs(pkg.PackageId.ToString(), VALVOZOConst.LoginUser);
                    }
                    else
                    {
                       LogHelper.WriteLog("转移历史包裹失败！PackageId=" + pkg.PackageId);
                    }
                }
                System.Console.WriteLine(string.Format("[{0}]已签收一批{1}规整完毕", System.DateTime.Now, pkgs.Count));
                return pkgs.Count;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("历史包裹转移失败："+e.Message);
                // Packages moved before the exception stay moved.
                return -1;
            }
            finally
            {
                // Runs on every exit, including the early return of 0 and the exception path.
                System.Console.WriteLine(string.Format("[{0}]规整结束-共{1}个!", System.DateTime.Now ,pkgs.Count));
            }

        }

    }
}
