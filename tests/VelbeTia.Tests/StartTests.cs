/*
 * Covers start-up: logging in against the member site, the main window loading settings, the list
 * of express companies, the backup written on close, and disposal of dialogs. Login fills
 * VALVOZOConst with the user, the company's users and the user's settings, so settings saved
 * beforehand under a user ID show up after that user logs in. The main window test loads settings
 * into static fields, then closes the window and reads the hourly backup file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using VelbeTia.DAO;
using Xunit;

namespace VelbeTia.Tests
{
    /// <summary>
    /// 启动：登录（经 test.sh 所起的会员网站替身）、主窗体载入设置、物流公司列表、退出时备份
    /// </summary>
    public class StartTests
    {
        [Fact]
        public void LoginFillsTheUserItsCompanyUsersAndSettings()
        {
            TestDb.Reset();
            VALVOZOConst.WebSite = "www.parcelnotify.example";
            string msg;
            // The setting is stored for user 2 before login, and the clerk login must then load it
            // into DictUserConfig.
            UserConfigDAO.Save(new UserConfig { UserID = 2, Code = UserConfig.CODE_ENTER_DEFAULTFEE, ConfigVal = "1.5", OnOff = 1 }, out msg);

            Assert.True(FormLogin.DoLogin("clerk", "clerk123", out msg), msg);
            Assert.Equal(2, VALVOZOConst.LoginUser.UserID);
            Assert.Equal(100, VALVOZOConst.LoginUser.CompanyID);
            Assert.NotEqual(UserInfo.LEVEL_MANAGE, VALVOZOConst.LoginUser.LoginLevel);
            // The company's users come back keyed by user ID as strings.
            Assert.Equal(new Dictionary<string, string> { { "1", "demoadmin" }, { "2", "clerk" } }, VALVOZOConst.CompanyUsers);
            Assert.Equal("1.5", VALVOZOConst.DictUserConfig[UserConfig.CODE_ENTER_DEFAULTFEE].ConfigVal);
            Assert.Equal("", VALVOZOConst.UserAppKey);

            Assert.True(FormLogin.DoLogin("demoadmin", "admin123", out msg), msg);
            Assert.Equal(UserInfo.LEVEL_MANAGE, VALVOZOConst.LoginUser.LoginLevel);
        }

        [Fact]
        public void LoginRefusesAWrongPasswordAndEmptyFields()
        {
            VALVOZOConst.WebSite = "www.parcelnotify.example";
            string msg;
            Assert.False(FormLogin.DoLogin("clerk", "wrong", out msg));
            Assert.Equal("用户名或密码错误！", msg);
            Assert.False(FormLogin.DoLogin("", "clerk123", out msg));
            Assert.False(FormLogin.DoLogin("clerk", "", out msg));
            // The message is checked only after the last call, so the empty user name is asserted
            // just as a refused login.
            Assert.Equal("用户名和密码不能为空！", msg);
        }

        [Fact]
        public void ExpressCompanyListIsTheSharedOneUntilTheCompanySavesItsOwn()
        {
            TestDb.Reset();
            // Clearing the cached list forces a reload, which after Reset finds only the shared
            // rows with CompanyID 0.
            VALVOZOConst.ExpressCompanys = null;
            Assert.Contains("顺丰速运", VALVOZOConst.ExpressCompanys);
            VALVOZOConst.SaveExpressCompanys("中通快递,韵达快递");
            VALVOZOConst.SaveExpressCompanys("韵达快递,百世快递");
            // The second save replaces the first list rather than merging with it, and the result
            // is read back in the order asserted, not the order given.
            Assert.Equal(new[] { "百世快递", "韵达快递" }, VALVOZOConst.ExpressCompanys);
        }

        [Fact]
        public void MainWindowLoadsTheSettingsAndBacksUpOnClose()
        {
            TestDb.Reset();
            TestDb.Enter("ZT5001");
            string msg;
            UserConfigDAO.Save(new UserConfig { UserID = 1, Code = UserConfig.CODE_OLDPACKAGE_DAYS, ConfigVal = "20", OnOff = 1 }, out msg);
            UserConfigDAO.Save(new UserConfig { UserID = 1, Code = UserConfig.CODE_FETCHCODE_BUILDRULE, ConfigVal = UserConfig.FETCHCODERULE_SHELFORDER, OnOff = 1 }, out msg);
            VALVOZOConst.DictUserConfig = UserConfigDAO.SearchUserConfigs(1);
            using (FormMain main = new FormMain())
            {
                // FormMain_Load is expected to raise no dialog with these settings. No is only a
                // fallback answer.
                Assert.Empty(TestUi.Answering(DialogResult.No, () => TestUi.Call(main, "FormMain_Load", main, EventArgs.Empty)));
                Assert.Equal(20, VALVOZOConst.iOldPackageDays);
                Assert.Equal(UserConfig.FETCHCODERULE_SHELFORDER, VALVOZOConst.FetchCodeRule);

                while (DateTime.Now.Second % 3 != 0) Thread.Sleep(100);
                // The backup file is named by the current hour, so the path is built just before
                // closing. Deleting it first makes the read below see only what this close wrote.
                string csv = VALVOZOConst.AppRootPath + "\\Bak\\" + DateTime.Now.Hour + ".csv";
                File.Delete(csv);
                TestUi.Answering(DialogResult.OK, () => TestUi.Call(main, "FormMain_FormClosing", main, new FormClosingEventArgs(CloseReason.UserClosing, false)));
                // In the backup, the number appears as a quoted formula whose quotes are doubled
                // by CSV escaping.
                Assert.Contains("=\"\"ZT5001\"\"", File.ReadAllText(csv));
            }
        }

        /// <summary>
        /// 菜单与查询窗体打开的对话框关闭后即释放：Mono 上未释放的窗体在终结器中碰到已回收的字体会结束整个程序
        /// </summary>
        [Fact]
        public void DialogsAreDisposedOnceClosedAndNothingIsLeftToTheFinalizer()
        {
            TestDb.Reset();
            using (FormMain main = new FormMain())
            using (FormLocalPersonQuery query = new FormLocalPersonQuery())
            {
                TestUi.Answering(DialogResult.Cancel, () => TestUi.Call(main, "tsmCheckSet_Click", null, EventArgs.Empty));
                Assert.IsType<FormUserConfig>(TestUi.Answered.First());
                // Answered holds the dialogs that Answering closed during the last call, and each
                // must already be disposed when the handler returns.
                Assert.True(TestUi.Answered.All(f => f.IsDisposed));

                query.Show();
                TestUi.Answering(DialogResult.Cancel, () => TestUi.Call(query, "mInsertPerson_Click", null, EventArgs.Empty));
                Assert.IsType<FormLocalPersonInfo>(TestUi.Answered.First());
                Assert.True(TestUi.Answered.All(f => f.IsDisposed));
            }
            // Dropping the test's references and forcing a collection with finalizers makes any
            // form left undisposed be finalized within this test.
            TestUi.Answered.Clear();
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
    }
}
