/*
 * Shared setup for the tests: picks the test database, empties the business tables, logs in a
 * fixed user and rebuilds the caches. Tests share one database and the static state in
 * VALVOZOConst, so the assembly turns off parallel test runs. Enter seeds a parcel through the
 * same insert the enter form uses and returns the stored copy.
 */
using System;
using VelbeTia.DAO;
using VelbeTia.DB;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VelbeTia.Tests
{
    /// <summary>
    /// 测试公共：连接测试库（scripts/test.sh 所起的 MariaDB），清空业务表，设定登录用户
    /// </summary>
    static class TestDb
    {
        /// <summary>
        /// Both fixed users belong to this company, so company-scoped queries see the rows of both.
        /// </summary>
        public const long COMPANY = 100;

        public static UserInfo Manager()
        {
            return new UserInfo { UserID = 1, UserName = "站长", CompanyID = COMPANY, CompanyName = "测试驿站", LoginLevel = UserInfo.LEVEL_MANAGE };
        }

        public static UserInfo Clerk()
        {
            // LoginLevel 0 is anything but UserInfo.LEVEL_MANAGE, so actions limited to the
            // manager refuse this user.
            return new UserInfo { UserID = 2, UserName = "店员", CompanyID = COMPANY, CompanyName = "测试驿站", LoginLevel = 0 };
        }

        /// <summary>
        /// 清空数据并以给定用户（默认站长）登录
        /// </summary>
        public static void Reset(UserInfo user = null)
        {
            string cs = Environment.GetEnvironmentVariable("VELBETIA_TEST_DB");
            // With the variable unset or empty, the connection string already set in DbAccess is
            // kept.
            if (!string.IsNullOrEmpty(cs)) DbAccess.ConnectionString = cs;
            foreach (string table in new[] { "Package", "OldPackage", "LocalPerson", "PackageEmploy", "SendPackage", "Shelf", "UserConfig", "UserDictConfig" })
                DbAccess.ExecuteSQL("delete from " + table);
            // Rows with CompanyID 0 form the shared express company list and survive a reset. Only
            // company-specific lists are cleared.
            DbAccess.ExecuteSQL("delete from ExpressCompany where CompanyID<>0");
            VALVOZOConst.LoginUser = user ?? Manager();
            // Clearing the cached rule and reloading the caches keeps values from the previous
            // test out of this one.
            VALVOZOConst.FetchCodeRule = null;
            LocalPersonCache.getInstance().reloadCache();
            ShelfCache.getInstance().reloadCache();
            PersonShelfCache.reloadCache();
        }

        /// <summary>
        /// 以登录用户身份入仓一个包裹（与入仓窗体相同的 Package.Insert 路径）
        /// </summary>
        public static Package Enter(string expressNo, string phone = "13800138000", string shelf = null, int state = 0, DateTime? enterDate = null)
        {
            Package pkg = new Package
            {
                ExpressCompany = "中通快递", ExpressNO = expressNo, Receiver = "王小明", Phone = phone, Shelf = shelf, State = state,
                EnterDate = (enterDate ?? DateTime.Now).ToString("yyyy-MM-dd HH:mm:ss"), Operator = VALVOZOConst.LoginUser.UserName,
                UserID = VALVOZOConst.LoginUser.UserID, CompanyID = VALVOZOConst.LoginUser.CompanyID, FeeSum = "0", Remark = ""
            };
            Assert.Equal(1, pkg.Insert());
            // The parcel is read back after insert, so the returned object carries stored fields
            // such as PackageId.
            return PackageDAO.SelectByExpressNO(expressNo, VALVOZOConst.LoginUser);
        }
    }
}
