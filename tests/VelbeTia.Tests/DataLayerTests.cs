using System.Collections.Generic;
using RenvaNo.VALVOZOHelper;
using VelbeTia.DAO;
using Xunit;

namespace VelbeTia.Tests
{
    public class DataLayerTests
    {
        [Fact]
        public void ReceiverIsRegisteredOnceAndCountsReceipts()
        {
            TestDb.Reset();
            string group;
            LocalPersonDAO.EnterPerson("李雷", "13900001111", out group);
            LocalPersonDAO.EnterPerson("李雷", "13900001111", out group);
            LocalPersonDAO.UpdateRecentInfo("李雷", "13900001111");

            Assert.Equal(1, LocalPersonDAO.CountAll());
            LocalPerson person = LocalPersonDAO.loadByPersonNameAndPhone("李雷", "13900001111");
            Assert.Equal("LL", person.PYinCode);
            Assert.Equal("1", person.CountReceive);
            Assert.NotEqual("", person.RecentTime);
            Assert.Equal(new List<string> { "李雷$13900001111" }, LocalPersonCache.getInstance().searchByPhone("1111"));
        }

        [Fact]
        public void ShelfSaveRefusesAnEmptyNameAndIsFoundByCode()
        {
            TestDb.Reset();
            string msg;
            Assert.False(ShelfDAO.Save(new Shelf { Name = "", Code = "X", UserID = 1 }, out msg));
            Assert.Equal("货架名不能为空！", msg);

            Assert.True(ShelfDAO.Save(new Shelf { Name = "A架", Code = "A", UserID = 1, CompanyID = TestDb.COMPANY }, out msg), msg);
            Assert.Equal("A架", ShelfDAO.LoadShelfNameByCode("a"));
            Shelf shelf = ShelfDAO.LoadShelfByCode("A");
            Assert.Equal(1, ShelfDAO.DeleteById(shelf.ShelfID.ToString()));
            Assert.Null(ShelfDAO.LoadShelfNameByCodeNullable("A"));
        }

        [Fact]
        public void UserConfigIsSavedAndReadBackPerUser()
        {
            TestDb.Reset();
            string msg;
            UserConfig cfg = new UserConfig { UserID = 1, Code = UserConfig.CODE_ENTER_DEFAULTFEE, ConfigVal = "2.5", OnOff = 1, Label = "默认代收费" };
            Assert.True(UserConfigDAO.Save(cfg, out msg), msg);
            Dictionary<string, UserConfig> dict = UserConfigDAO.SearchUserConfigs(1);
            Assert.Equal("2.5", dict[UserConfig.CODE_ENTER_DEFAULTFEE].ConfigVal);
            Assert.Empty(UserConfigDAO.SearchUserConfigs(2));
        }

        [Fact]
        public void SendPackageRefusesADuplicateNumberAndStateChangesNeedAManager()
        {
            TestDb.Reset(TestDb.Clerk());
            string msg;
            SendPackage pkg = new SendPackage { Express = "顺丰速运", ExpressNO = "SF9001", Receiver = "韩梅梅", Phone = "13700001234" };
            Assert.True(SendPackageDAO.Save(pkg, out msg), msg);
            Assert.False(SendPackageDAO.Save(new SendPackage { ExpressNO = "SF9001", Receiver = "韩梅梅" }, out msg));
            Assert.Contains("SF9001", msg);

            Assert.Equal(-1, SendPackageDAO.Set2StateByExpressNO("SF9001", "1", out msg));
            Assert.Equal("非管理员不允许操作！", msg);
            VALVOZOConst.LoginUser = TestDb.Manager();
            Assert.Equal(1, SendPackageDAO.Set2StateByExpressNO("SF9001", "1", out msg));
        }

        [Fact]
        public void FilterParamJoinsQuotedComparisonsToTheCondition()
        {
            FilterParam key = new FilterParam(new[] { "ExpressNO", "", "Phone" }, "O'1", FilterParam.FieldType.StringType, FilterParam.SQLOperator.Contains, "or");
            Assert.Equal("UserID=1 and (ExpressNO like '%O''1%' or Phone like '%O''1%')", key.JoinCondition("UserID=1", "sqlserver"));

            FilterParam from = new FilterParam("EnterDate", "2026-12-01", FilterParam.FieldType.DateTime, FilterParam.SQLOperator.GreaterOrEqual, "or");
            Assert.Equal("(EnterDate>='2026-12-01 00:00:00')", from.JoinCondition("", "mysql"));
            Assert.Equal("(ID=7)", new FilterParam("ID", "7", FilterParam.FieldType.NUMBER).JoinCondition(null, "mysql"));
        }

        [Fact]
        public void PinYinInitialsKeepOtherCharacters()
        {
            Assert.Equal("WXM", PinYinHelper.ChineseToPinYinFirster("王小明"));
            Assert.Equal("ZS-a1", PinYinHelper.ChineseToPinYinFirster("张三-a1"));
        }
    }
}
