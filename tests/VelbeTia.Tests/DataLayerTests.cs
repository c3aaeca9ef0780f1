/*
 * Tests the data layer against a database reset by TestDb: receiver registration and counting,
 * backup of Chinese text, FilterParam building of SQL conditions, and pinyin initials.
 */
using System.Collections.Generic;
using System.IO;
using RenvaNo.VALVOZOHelper;
using VelbeTia.DAO;
using VelbeTia.DB;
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
            // The second identical entry must not add a row (CountAll stays 1). The receipt count
            // of "1" comes from UpdateRecentInfo alone.
            LocalPersonDAO.EnterPerson("李雷", "13900001111", out group);
            LocalPersonDAO.UpdateRecentInfo("李雷", "13900001111");

            Assert.Equal(1, LocalPersonDAO.CountAll());
            LocalPerson person = LocalPersonDAO.loadByPersonNameAndPhone("李雷", "13900001111");
            Assert.Equal("LL", person.PYinCode);
            Assert.Equal("1", person.CountReceive);
            Assert.NotEqual("", person.RecentTime);
            // The cache finds a receiver by the trailing digits of the phone and returns the key
            // "name$phone".
            Assert.Equal(new List<string> { "李雷$13900001111" }, LocalPersonCache.getInstance().searchByPhone("1111"));
        }

        [Fact]
        public void DatabaseBackupKeepsChineseText()
        {
            TestDb.Reset();
            string group, msg, file = Path.GetTempFileName();
            LocalPersonDAO.EnterPerson("李雷", "13900001111", out group);
            // msg is passed as the failure text so the backup error shows up. The dump must hold
            // the name as a quoted literal.
            Assert.True(new MySqlDbFactory().BackUpDataBase(file, out msg), msg);
            Assert.Contains("'李雷'", File.ReadAllText(file));
            File.Delete(file);
        }

        [Fact]
        public void FilterParamJoinsQuotedComparisonsToTheCondition()
        {
            FilterParam key = new FilterParam(new[] { "ExpressNO", "", "Phone" }, "O'1", FilterParam.FieldType.String, FilterParam.SQLOperator.Contains, "or");
            // The empty field name is skipped, the quote in O'1 is doubled, and the "or" parts are
            // grouped before being joined with "and".
            Assert.Equal("UserID=1 and (ExpressNO like '%O''1%' or Phone like '%O''1%')", key.JoinCondition("UserID=1", "sqlserver"));

            FilterParam from = new FilterParam("EnterDate", "2026-12-01", FilterParam.FieldType.DateTime, FilterParam.SQLOperator.GreaterOrEqual, "or");
            // With no existing condition only the group is returned, and a date value gets
            // 00:00:00 appended.
            Assert.Equal("(EnterDate>='2026-12-01 00:00:00')", from.JoinCondition("", "mysql"));
            // A null condition acts like an empty one, and a Number value is not quoted.
            Assert.Equal("(ID=7)", new FilterParam("ID", "7", FilterParam.FieldType.Number).JoinCondition(null, "mysql"));
        }

        [Fact]
        public void PinYinInitialsKeepOtherCharacters()
        {
            Assert.Equal("WXM", PinYinHelper.ChineseToPinYinFirster("王小明"));
            // Characters that are not Chinese pass through unchanged.
            Assert.Equal("ZS-a1", PinYinHelper.ChineseToPinYinFirster("张三-a1"));
        }
    }
}
