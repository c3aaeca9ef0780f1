/*
 * Covers the employee, statistics and archived-parcel windows. Employees are saved through the
 * info form's load and save handlers, so the tests check both the stored row and the refusals.
 * Statistics tests seed parcels with set companies, fees and days, archive one, and parse the
 * lines of the report text box. Archived parcels are made by entering old signed parcels and
 * running the archiving scan. The query form is then searched by key, date range and user, and
 * checked for turning a parcel back into a problem case and for who may delete.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using RenvaNo.VALVOZOHelper;
using VelbeTia.DAO;
using VelbeTia.DB;
using Xunit;

namespace VelbeTia.Tests
{
    /// <summary>
    /// 员工管理、包裹统计、历史包裹查询窗体
    /// </summary>
    public class WindowsTests
    {
        private static readonly EventArgs E = EventArgs.Empty;

        /// <summary>
        /// 打开员工信息窗体（preID 为 0 时新增），填姓名、密码、电话后保存，返回弹出的消息
        /// </summary>
        private static List<string> SaveEmploy(long preID, string name, string pwd, string phone = null)
        {
            // preID selects the record the form loads; 0 opens a new one.
            using (FormEmployInfo f = new FormEmployInfo { preID = preID })
            {
                TestUi.Call(f, "FormEmployInfo_Load", null, E);
                TestUi.Get<TextBox>(f, "txtName").Text = name;
                TestUi.Get<TextBox>(f, "txtPassword").Text = pwd;
                if (phone != null) TestUi.Get<TextBox>(f, "txtPhone").Text = phone;
                // An empty result means the save went through without a message; a refusal shows
                // one message box.
                return TestUi.Answering(DialogResult.OK, () => TestUi.Call(f, "btSave_Click", null, E));
            }
        }

        private static DataRow EmployRow(string name)
        {
            // Looks the row up by name, which the tests below keep unique.
            return DbAccess.ExecuteSQLForQuery("select * from PackageEmploy where Name='" + name + "'").Tables[0].Rows[0];
        }

        [Fact]
        public void EmployeeAddedWithMd5PasswordAndNumberCanLogIn()
        {
            TestDb.Reset();
            Assert.Empty(SaveEmploy(0, "张三", "abc123"));
            DataRow row = EmployRow("张三");
            // The stored password is the MD5 of the UTF-8 text, so login compares the same hash. A
            // wrong character in the password fails below.
            Assert.Equal(EncriptHelper.MD5("abc123", "UTF-8"), row["Password"]);
            Assert.Equal("检录员", row["Role"]);
            // A new employee gets the default role, a number starting with 2, and the login user's
            // company.
            Assert.StartsWith("2", row["EmployNO"].ToString());
            Assert.Equal(TestDb.COMPANY, Convert.ToInt64(row["CompanyID"]));
            string msg;
            Assert.True(EmployeeDAO.EmployeeLogin("张三", "abc123", out msg));
            Assert.False(EmployeeDAO.EmployeeLogin("张三", "abc124", out msg));
        }

        [Fact]
        public void EmployeeEditKeepsBlankPasswordAndNamesStayUnique()
        {
            TestDb.Reset();
            SaveEmploy(0, "张三", "abc123");
            SaveEmploy(0, "李四", "xyz789");
            long id = Convert.ToInt64(EmployRow("李四")["ID"]);

            // A blank password on edit keeps the old one, so the original password still logs in
            // after only the phone changed.
            Assert.Empty(SaveEmploy(id, "李四", "", "13900001111"));
            Assert.Equal("13900001111", EmployRow("李四")["Phone"]);
            string msg;
            Assert.True(EmployeeDAO.EmployeeLogin("李四", "xyz789", out msg));

            // Renaming to a taken name is refused just as a new record with that name is. A name
            // of only spaces counts as empty, so the count stays at two.
            Assert.Contains("已经存在", SaveEmploy(id, "张三", "").Single());
            Assert.Contains("已经存在", SaveEmploy(0, "张三", "").Single());
            Assert.Contains("不能为空", SaveEmploy(0, " ", "").Single());
            Assert.Equal(2, EmployeeDAO.CountAll());
        }

        [Fact]
        public void EmployQuerySearchesPicksAndDeletes()
        {
            TestDb.Reset();
            SaveEmploy(0, "张三", "abc123");
            SaveEmploy(0, "李四", "xyz789");
            using (FormEmployQuery f = new FormEmployQuery())
            {
                f.Show();
                DataGridView grid = TestUi.Get<DataGridView>(f, "dataGridView1");
                TestUi.Get<ComboBox>(f, "filterKey").Text = "张";
                TestUi.Call(f, "btSearch_Click", null, E);
                Assert.Equal(1, grid.Rows.Count);
                Assert.Equal("姓名", grid.Columns["Name"].HeaderText);
                // The status label keeps the total of 2 while the grid shows the one filtered row.
                Assert.Equal("2", TestUi.Get<ToolStripStatusLabel>(f, "tsslSystemCount").Text);

                grid.Rows[0].Selected = true;
                f.SelectPerson = new Employee();
                // Double-clicking a row fills SelectPerson from the selected row.
                TestUi.Call(f, "dataGridView1_CellDoubleClick", null, new DataGridViewCellEventArgs(1, 0));
                Assert.Equal("张三", f.SelectPerson.Name);
            }
            using (FormEmployQuery f = new FormEmployQuery())
            {
                f.Show();
                DataGridView grid = TestUi.Get<DataGridView>(f, "dataGridView1");
                TestUi.Call(f, "btALL_Click", null, E);
                grid.ClearSelection();
                grid.Rows[0].Selected = true;
                string name = grid.Rows[0].Cells["Name"].Value.ToString();
                // The text passed to Answering is typed into the input box before OK, and it
                // becomes the selected employee's phone.
                Assert.Contains("1条记录设置成功！", TestUi.Answering(DialogResult.OK, () => TestUi.Call(f, "mSetHandset_Click", null, E), "13900002222"));
                Assert.Equal("13900002222", EmployRow(name)["Phone"]);
                Assert.Contains("1条记录删除成功了！", TestUi.Answering(DialogResult.Yes, () => TestUi.Call(f, "mDeleteSel_Click", null, E)));
                Assert.Equal(1, EmployeeDAO.CountAll());
                Assert.Equal(1, grid.Rows.Count);
            }
        }

        /// <summary>
        /// 入仓一个包裹并设定物流公司与代收费
        /// </summary>
        private static void Enter(string no, string company, string fee, int state = 0, int daysAgo = 0)
        {
            TestDb.Enter(no, state: state, enterDate: DateTime.Now.AddDays(-daysAgo));
            // The insert path always stores the same company and fee, so they are overwritten
            // afterwards. An empty fee is stored as an empty string.
            DbAccess.ExecuteSQL(string.Format("update Package set ExpressCompany='{0}',FeeSum='{1}' where ExpressNO='{2}'", company, fee, no));
        }

        /// <summary>
        /// 统计文本中以 item 开头的行的各栏
        /// </summary>
        private static string[] ReportLine(FormStatistic f, string item)
        {
            // Single throws when no line, or more than one, starts with the item, so a missing or
            // doubled report line fails the test.
            return TestUi.Get<TextBox>(f, "txtShowText").Lines.Single(l => l.StartsWith(item))
                .Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        }

        [Fact]
        public void StatisticsCountAndSumTodayOverCurrentAndArchivedParcels()
        {
            TestDb.Reset();
            Enter("ZT001", "中通快递", "1.5");
            Enter("ZT002", "中通快递", "2");
            Enter("YT001", "圆通快递", "");
            Enter("YT002", "圆通快递", "9", daysAgo: 1);
            Enter("ZT003", "中通快递", "1", state: 1);
            DbAccess.ExecuteSQL("update Package set SignTime=now() where ExpressNO='ZT003'");
            OldPackageDAO.Insert(PackageDAO.SelectByExpressNO("ZT003", VALVOZOConst.LoginUser));
            PackageDAO.DeleteByPackageIDs(PackageDAO.SelectByExpressNO("ZT003", VALVOZOConst.LoginUser).PackageId.ToString(), VALVOZOConst.LoginUser);

            using (FormStatistic f = new FormStatistic())
            {
                TestUi.Call(f, "btToday_Click", null, E);
                // Today covers ZT001 1.5, ZT002 2 and the archived ZT003 1, giving 3 parcels and
                // 4.50. YT001's empty fee counts as 0.00, and YT002, entered a day ago, is left
                // out.
                Assert.Equal(new[] { "中通快递", "3", "4.50" }, ReportLine(f, "中通快递"));
                Assert.Equal(new[] { "圆通快递", "1", "0.00" }, ReportLine(f, "圆通快递"));
                Assert.Equal(new[] { "合计", "4", "4.50" }, ReportLine(f, "合计"));
                Enter("ZT004", "中通快递", "99998.49");
                TestUi.Call(f, "btReStatictic_Click", null, E);
                // Recounting adds ZT004: 4.50 plus 99998.49 makes 100002.99 over 5 parcels, which
                // shows the sum keeps both decimals at this size.
                Assert.Equal(new[] { "合计", "5", "100002.99" }, ReportLine(f, "合计"));

                TestUi.Get<RadioButton>(f, "rdoNoGroup").Checked = true;
                TestUi.Call(f, "btYestody_Click", null, E);
                Assert.Equal(new[] { "小计[当前]", "1", "9.00" }, ReportLine(f, "小计[当前]"));
                // Yesterday holds only YT002 at 9. The empty archive subtotal is printed as 0,
                // without decimals.
                Assert.Equal(new[] { "小计[历史]", "0", "0" }, ReportLine(f, "小计[历史]"));

                TestUi.Get<RadioButton>(f, "radioButton2").Checked = true;
                TestUi.Call(f, "btToday_Click", null, E);
                // With radioButton2 checked, today's report holds only the archived ZT003, so the
                // total equals that subtotal.
                Assert.Equal(new[] { "小计[历史]", "1", "1.00" }, ReportLine(f, "小计[历史]"));
                Assert.Equal(new[] { "合计", "1", "1.00" }, ReportLine(f, "合计"));
            }
        }

        /// <summary>
        /// 以当前用户入仓 40 天前签收的包裹，再由归整扫描移入历史表
        /// </summary>
        private static void Archive(params string[] nos)
        {
            foreach (string no in nos)
            {
                DateTime day = DateTime.Now.AddDays(-40);
                TestDb.Enter(no, state: 1, enterDate: day);
                DbAccess.ExecuteSQL(string.Format("update Package set SignTime='{0:yyyy-MM-dd HH:mm:ss}' where ExpressNO='{1}'", day, no));
            }
            // Parcels entered and signed 40 days ago pass a 30-day scan limit, and the scan must
            // move exactly as many as were entered.
            Assert.Equal(nos.Length, PackageScanService.getInstance().DoScanAction(30));
        }

        /// <summary>
        /// 历史包裹窗体：设关键字（改变即查询）后调用查询类按钮，查询出错的消息框使测试失败
        /// </summary>
        private static void Search(FormOldPackageQuery f, string key = null, string handler = "btSearch_Click")
        {
            // Any message box during the search means a query error, so the answered texts must be
            // empty.
            Assert.Empty(TestUi.Answering(DialogResult.OK, () =>
            {
                if (key != null) TestUi.Get<ComboBox>(f, "filterKey").Text = key;
                TestUi.Call(f, handler, null, E);
            }));
        }

        private static FormOldPackageQuery OpenOld(string key)
        {
            FormOldPackageQuery f = new FormOldPackageQuery();
            f.Show();
            Search(f, key);
            return f;
        }

        private static List<string> Listed(FormOldPackageQuery f)
        {
            return TestUi.Get<DataGridView>(f, "dataGridView1").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["ExpressNO"].Value.ToString()).ToList();
        }

        [Fact]
        public void OldPackagesFoundByKeyDateAndOwnerThenTurnedBackIntoProblemParcels()
        {
            TestDb.Reset(TestDb.Clerk());
            Archive("ST001");
            VALVOZOConst.LoginUser = TestDb.Manager();
            Archive("ST002", "SF003");

            VALVOZOConst.LoginUser = TestDb.Clerk();
            // The clerk sees only the parcel archived under the clerk's own user ID.
            using (FormOldPackageQuery f = OpenOld(""))
                Assert.Equal(new[] { "ST001" }, Listed(f));

            VALVOZOConst.LoginUser = TestDb.Manager();
            using (FormOldPackageQuery f = OpenOld("ST"))
            {
                // The manager sees both users' parcels. SF003 fails the key, and the newer ST002
                // is listed first.
                Assert.Equal(new[] { "ST002", "ST001" }, Listed(f));
                Assert.Equal("2", TestUi.Get<ToolStripStatusLabel>(f, "tsslSystemCount").Text);

                // Both parcels were entered 40 days ago, so the range from 41 to 40 days back
                // holds them. Moving the start to 39 days back leaves none.
                TestUi.Get<DateTimePicker>(f, "dateTimeFrom").Checked = true;
                TestUi.Get<DateTimePicker>(f, "dateTimeFrom").Value = DateTime.Now.AddDays(-41);
                TestUi.Get<DateTimePicker>(f, "dateTimeEnd").Checked = true;
                TestUi.Get<DateTimePicker>(f, "dateTimeEnd").Value = DateTime.Now.AddDays(-40);
                Search(f);
                Assert.Equal(2, Listed(f).Count);
                TestUi.Get<DateTimePicker>(f, "dateTimeFrom").Value = DateTime.Now.AddDays(-39);
                Search(f);
                Assert.Empty(Listed(f));

                Search(f, null, "btALLDate_Click");
                DataGridView grid = TestUi.Get<DataGridView>(f, "dataGridView1");
                grid.ClearSelection();
                grid.Rows[0].Selected = true;
                VALVOZOConst.MsgPackageNeedRefresh = false;
                // Turning ST002 back into a problem parcel removes it from the archive list and
                // sets the flag that asks the current parcel views to refresh.
                Assert.Contains("1个历史签收包裹转为问题件", TestUi.Answering(DialogResult.OK, () => TestUi.Call(f, "mSetStateExcepted_Click", null, E)).Single());
                Assert.Equal(new[] { "ST001" }, Listed(f));
                Assert.True(VALVOZOConst.MsgPackageNeedRefresh);
            }
            Package back = PackageDAO.SelectByExpressNO("ST002", VALVOZOConst.LoginUser);
            // The parcel returns to the current table as an exception case under user ID 1, the
            // manager.
            Assert.Equal((int)Package.ExpressState.Excepted, back.State);
            Assert.Equal(1L, back.UserID);
        }

        [Fact]
        public void OnlyManagerMayDeleteListedOldPackages()
        {
            TestDb.Reset();
            Archive("ST001", "ST002", "ST003");
            VALVOZOConst.LoginUser = TestDb.Clerk();
            using (FormOldPackageQuery f = OpenOld(""))
            {
                TestUi.Call(f, "contextMenuStripGrid_Opening", null, new System.ComponentModel.CancelEventArgs());
                // For the clerk, the delete-all menu item is hidden when the menu opens.
                Assert.False(TestUi.Get<ToolStripMenuItem>(f, "mDeleteList").Available);
            }
            VALVOZOConst.LoginUser = TestDb.Manager();
            using (FormOldPackageQuery f = OpenOld(""))
            {
                Assert.Contains("3条记录删除成功了！", TestUi.Answering(DialogResult.Yes, () => TestUi.Call(f, "mDeleteList_Click", null, E)));
                Assert.Empty(Listed(f));
            }
            // Deleting the listed parcels empties user 1's archive as counted in the table.
            Assert.Equal(0, Convert.ToInt32(OldPackageDAO.CountAll(1)));
        }
    }
}
