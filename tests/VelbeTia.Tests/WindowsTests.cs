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
            using (FormEmployInfo f = new FormEmployInfo { preID = preID })
            {
                TestUi.Call(f, "FormEmployInfo_Load", null, E);
                TestUi.Get<TextBox>(f, "txtName").Text = name;
                TestUi.Get<TextBox>(f, "txtPassword").Text = pwd;
                if (phone != null) TestUi.Get<TextBox>(f, "txtPhone").Text = phone;
                return TestUi.Answering(DialogResult.OK, () => TestUi.Call(f, "btSave_Click", null, E));
            }
        }

        private static DataRow EmployRow(string name)
        {
            return DbAccess.ExecuteSQLForQuery("select * from PackageEmploy where Name='" + name + "'").Tables[0].Rows[0];
        }

        [Fact]
        public void EmployeeAddedWithMd5PasswordAndNumberCanLogIn()
        {
            TestDb.Reset();
            Assert.Empty(SaveEmploy(0, "张三", "abc123"));
            DataRow row = EmployRow("张三");
            Assert.Equal(EncriptHelper.MD5("abc123", "UTF-8"), row["Password"]);
            Assert.Equal("检录员", row["Role"]);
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

            Assert.Empty(SaveEmploy(id, "李四", "", "13900001111"));
            Assert.Equal("13900001111", EmployRow("李四")["Phone"]);
            string msg;
            Assert.True(EmployeeDAO.EmployeeLogin("李四", "xyz789", out msg));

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
                Assert.Equal("2", TestUi.Get<ToolStripStatusLabel>(f, "tsslSystemCount").Text);

                grid.Rows[0].Selected = true;
                f.SelectPerson = new Employee();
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
            DbAccess.ExecuteSQL(string.Format("update Package set ExpressCompany='{0}',FeeSum='{1}' where ExpressNO='{2}'", company, fee, no));
        }

        /// <summary>
        /// 统计文本中以 item 开头的行的各栏
        /// </summary>
        private static string[] ReportLine(FormStatistic f, string item)
        {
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
                Assert.Equal(new[] { "中通快递", "3", "4.50" }, ReportLine(f, "中通快递"));
                Assert.Equal(new[] { "圆通快递", "1", "0.00" }, ReportLine(f, "圆通快递"));
                Assert.Equal(new[] { "合计", "4", "4.5" }, ReportLine(f, "合计"));

                TestUi.Get<RadioButton>(f, "rdoNoGroup").Checked = true;
                TestUi.Call(f, "btTomorrow_Click", null, E);
                Assert.Equal(new[] { "小计[当前]", "1", "9.00" }, ReportLine(f, "小计[当前]"));
                Assert.Equal(new[] { "小计[历史]", "0", "0" }, ReportLine(f, "小计[历史]"));

                TestUi.Get<RadioButton>(f, "radioButton2").Checked = true;
                TestUi.Call(f, "btToday_Click", null, E);
                Assert.Equal(new[] { "小计[历史]", "1", "1.00" }, ReportLine(f, "小计[历史]"));
                Assert.Equal(new[] { "合计", "1", "1" }, ReportLine(f, "合计"));
            }
        }
    }
}
