/*
 * Tests the package DAOs and the scan service on a reset database: fetch-code rules applied on
 * insert, signing and unsigning, archiving old parcels, and which rows each login level may
 * delete. The tests set VALVOZOConst.FetchCodeRule and LoginUser globally, so each one starts with
 * TestDb.Reset.
 */
using System;
using System.Collections.Generic;
using System.Data;
using VelbeTia.DAO;
using VelbeTia.DB;
using Xunit;

namespace VelbeTia.Tests
{
    public class PackageDaoTests
    {
        private static void SaveShelf(string name, string code)
        {
            string msg;
            Assert.True(ShelfDAO.Save(new Shelf { Name = name, Code = code, UserID = 1, CompanyID = TestDb.COMPANY }, out msg), msg);
            // The shelf cache is reloaded so that Enter sees the new shelf; its code "1" is the
            // prefix the shelf patterns expect.
            ShelfCache.getInstance().reloadCache();
        }

        [Theory]
        [InlineData("五位随机码", @"^\d{5}$")]
        [InlineData("当日随机码", @"^DD\d{3}$")]
        [InlineData("货架随机码", @"^1\d{3}$")]
        [InlineData("不需取件码", @"^$")]
        public void EachRandomFetchCodeRuleGivesItsFormOnInsert(string rule, string pattern)
        {
            TestDb.Reset();
            SaveShelf("一号架", "1");
            VALVOZOConst.FetchCodeRule = rule;
            Package pkg = TestDb.Enter("YT0001", shelf: "一号架");
            // "DD" becomes today's day of month padded to two digits, so on day 7 the pattern is
            // ^07\d{3}$.
            Assert.Matches(pattern.Replace("DD", DateTime.Now.Day.ToString("00")), pkg.FetchCode);
        }

        [Theory]
        [InlineData("当日顺序码", "DD001", "DD002")]
        [InlineData("货架顺序码", "1001", "1002")]
        public void OrderFetchCodeRulesCountUp(string rule, string first, string second)
        {
            TestDb.Reset();
            SaveShelf("一号架", "1");
            VALVOZOConst.FetchCodeRule = rule;
            string day = DateTime.Now.Day.ToString("00");
            Assert.Equal(first.Replace("DD", day), TestDb.Enter("YT0001", shelf: "一号架").FetchCode);
            Assert.Equal(second.Replace("DD", day), TestDb.Enter("YT0002", shelf: "一号架").FetchCode);
        }

        [Fact]
        public void DayOrderCodeCountsOnPastNineHundredNinetyNine()
        {
            TestDb.Reset();
            VALVOZOConst.FetchCodeRule = "当日顺序码";
            string day = DateTime.Now.Day.ToString("00");
            TestDb.Enter("YT0999");
            // Every stored code is forced to day+"999", so the next code must widen instead of
            // wrapping. On day 07 the sequence goes 07999, 071000, 071001.
            DbAccess.ExecuteSQL("update Package set FetchCode='" + day + "999'");
            Assert.Equal(day + "1000", TestDb.Enter("YT1000").FetchCode);
            Assert.Equal(day + "1001", TestDb.Enter("YT1001").FetchCode);
        }

        [Fact]
        public void SignByExpressNoAndByIdsSetsAndClearsSignTime()
        {
            TestDb.Reset();
            Package a = TestDb.Enter("SF100");
            Package b = TestDb.Enter("SF200");
            // The count is 2 although only one SF100 row exists, so the number alone does not
            // narrow the count.
            Assert.Equal(2, PackageDAO.CountNoSignByExpressNO("SF100"));

            // Returns the number of rows updated. The signed row gets State 1 and a SignTime, and
            // SF200 stays unsigned.
            Assert.Equal(1, PackageDAO.UpdateSignedByExpressNO("SF100", Package.ExpressState.Signed));
            Package signed = PackageDAO.SelectByExpressNO("SF100", VALVOZOConst.LoginUser);
            Assert.Equal(1, signed.State);
            Assert.NotEqual("", signed.SignTime);
            Assert.Equal(1, PackageDAO.CountNoSignByExpressNO("SF200"));

            List<string> ids = new List<string> { a.PackageId.ToString(), b.PackageId.ToString() };
            // Signing back by ids clears SignTime to "" and sets State 0 on both rows.
            Assert.Equal(2, PackageDAO.UpdateSignedByIDs(ids, Package.ExpressState.NoSigned));
            Package back = PackageDAO.SelectByExpressNO("SF100", VALVOZOConst.LoginUser);
            Assert.Equal(0, back.State);
            Assert.Equal("", back.SignTime);
        }

        [Fact]
        public void ScanServiceArchivesOldParcelsAndAnArchivedOneTurnsBackIntoAProblem()
        {
            TestDb.Reset();
            TestDb.Enter("OLD1", state: 1, enterDate: DateTime.Now.AddDays(-40));
            TestDb.Enter("NEW1", state: 1);
            // OLD1 is 40 days old and in state 1, NEW1 is fresh, and BAD1 is 100 days old and in
            // state 2.
            TestDb.Enter("BAD1", state: 2, enterDate: DateTime.Now.AddDays(-100));

            Assert.Equal(1, PackageScanService.getInstance().DoScanAction(31));
            Assert.Equal(1, PackageScanService.getInstance().DoScanAction(31));
            // The three calls return 1, 1 and 0, so the last call finds nothing left to move.
            Assert.Equal(0, PackageScanService.getInstance().DoScanAction(31));

            DataTable old = DbAccess.ExecuteSQLForQuery("select PackageId,ExpressNO,Remark,SignTime from OldPackage order by ExpressNO").Tables[0];
            Assert.Equal(2, old.Rows.Count);
            // Rows are ordered by ExpressNO, so BAD1 is row 0 and OLD1 is row 1. BAD1 is archived
            // with the "超时问题件:" remark and a null SignTime, and only NEW1 is left in Package.
            Assert.Equal("BAD1", old.Rows[0]["ExpressNO"]);
            Assert.StartsWith("超时问题件:", old.Rows[0]["Remark"].ToString());
            Assert.Equal(DBNull.Value, old.Rows[0]["SignTime"]);
            Assert.Equal(1, PackageDAO.CountAll(VALVOZOConst.LoginUser));

            Assert.Equal(1, OldPackageDAO.MoveToProblemPackage(new List<string> { old.Rows[1]["PackageId"].ToString() }));
            // OLD1 goes back to Package as a problem parcel in state 2, leaving one archived row.
            Assert.Equal(2, PackageDAO.SelectByExpressNO("OLD1", VALVOZOConst.LoginUser).State);
            Assert.Equal(1, OldPackageDAO.CountAll(1));
        }

        [Fact]
        public void DeleteByIdsIsCompanyWideForAManagerAndOwnRowsForOthers()
        {
            TestDb.Reset(TestDb.Clerk());
            Package c1 = TestDb.Enter("C1");
            Package c2 = TestDb.Enter("C2");
            VALVOZOConst.LoginUser = TestDb.Manager();
            Package m1 = TestDb.Enter("M1");

            // The clerk's delete skips the manager's M1 but removes the clerk's own C1. The
            // manager can remove the clerk's C2, which leaves only M1.
            Assert.Equal(0, PackageDAO.DeleteByPackageIDs(m1.PackageId.ToString(), TestDb.Clerk()));
            Assert.Equal(1, PackageDAO.DeleteByPackageIDs(c1.PackageId.ToString(), TestDb.Clerk()));
            Assert.Equal(1, PackageDAO.DeleteByPackageIDs(c2.PackageId.ToString(), TestDb.Manager()));
            Assert.Equal(1, PackageDAO.CountAll(TestDb.Manager()));
        }
    }
}
