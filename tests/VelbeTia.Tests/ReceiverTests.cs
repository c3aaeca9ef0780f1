/*
 * These tests cover receiver records: search on the query form, add and edit on the info form, CSV
 * export and re-import, deleting selected rows, and the six-month purge. Add inserts through
 * LocalPersonDAO as whichever user is logged in, so setting VALVOZOConst.LoginUser before a call
 * decides the owner. Rows reads the LocalPerson table straight from the database for checks that
 * bypass the forms. OpenQuery opens the query form already filled by a show-all search.
 * TestUi.Answering closes each message box with the given result and returns the texts, and
 * LocalPersonCache is the static cache checked to follow each change.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RenvaNo.VALVOZOHelper;
using VelbeTia.DAO;
using VelbeTia.DB;
using Xunit;

namespace VelbeTia.Tests
{
    public class ReceiverTests
    {
        private static void Add(string name, string phone, string company = "")
        {
            // Insert returns the number of rows written, so 1 asserts that exactly one receiver
            // was added.
            Assert.Equal(1, new LocalPersonDAO { PersonName = name, Phone = phone, Company = company }.Insert());
        }

        private static DataTable Rows(string where = "1=1")
        {
            // The where text is joined into the SQL as given, and every caller here passes a fixed
            // literal. Ordering by PersonID gives insertion order, which the name-sequence
            // assertions rely on.
            return DbAccess.ExecuteSQLForQuery("select * from LocalPerson where " + where + " order by PersonID").Tables[0];
        }

        /// <summary>
        /// 打开收货人管理窗体并搜索一次
        /// </summary>
        private static FormLocalPersonQuery OpenQuery()
        {
            FormLocalPersonQuery frm = new FormLocalPersonQuery();
            frm.Show();
            // Without this show-all search the grid would start empty.
            TestUi.Call(frm, "btALL_Click", null, EventArgs.Empty);
            return frm;
        }

        private static DataGridView Grid(FormLocalPersonQuery frm)
        {
            return TestUi.Get<DataGridView>(frm, "dataGridView1");
        }

        private static List<string> Save(FormLocalPersonInfo frm)
        {
            // Any message box is closed with OK. An empty returned list means the save showed no
            // message.
            return TestUi.Answering(DialogResult.OK, () => TestUi.Call(frm, "btSave_Click", null, EventArgs.Empty));
        }

        [Fact]
        public void SearchListsOwnReceiversByKeywordAndByChosenColumn()
        {
            // The clerk owns the first receiver and the manager the other two.
            TestDb.Reset(TestDb.Clerk());
            Add("张三丰", "13900000009");
            VALVOZOConst.LoginUser = TestDb.Manager();
            Add("张三", "13911110001");
            Add("李四", "13922220002");

            using (FormLocalPersonQuery frm = OpenQuery())
            {
                DataGridView grid = Grid(frm);
                // The keyword matches two names, but only the manager's own receiver is listed.
                // The status count of 2 is the manager's receivers only.
                TestUi.Get<ComboBox>(frm, "filterKey").Text = "张";
                TestUi.Call(frm, "btSearch_Click", null, EventArgs.Empty);
                Assert.Equal(1, grid.Rows.Count);
                Assert.Equal("收货人", grid.Columns["PersonName"].HeaderText);
                Assert.Equal("站长", grid.Rows[0].Cells["UserID"].FormattedValue);
                Assert.Equal("2", TestUi.Get<ToolStripStatusLabel>(frm, "tsslSystemCount").Text);

                TestUi.Get<ComboBox>(frm, "filterKey").Text = "";
                ComboBox cbColumn = TestUi.Get<ComboBox>(frm, "cbColumn");
                // cbColumn_Enter fills the column list, so it must run before a column is picked.
                // The equals operator with part of a phone finds nothing, and the contains
                // operator finds the one receiver.
                TestUi.Call(frm, "cbColumn_Enter", null, EventArgs.Empty);
                cbColumn.SelectedItem = "收货电话";
                TestUi.Get<ComboBox>(frm, "cbOperator").Text = "等于";
                TestUi.Get<ComboBox>(frm, "cbColumnVal").Text = "1392222";
                TestUi.Call(frm, "btSearch_Click", null, EventArgs.Empty);
                Assert.Equal(0, grid.Rows.Count);
                TestUi.Get<ComboBox>(frm, "cbOperator").Text = "包含";
                TestUi.Call(frm, "btSearch_Click", null, EventArgs.Empty);
                Assert.Equal("李四", grid.Rows.Cast<DataGridViewRow>().Single().Cells["PersonName"].Value);
            }
        }

        [Fact]
        public void InfoAddsAReceiverAndEditMovesItsGroupOntoItsParcels()
        {
            TestDb.Reset();
            TestDb.Enter("ZT001");
            FormLocalPersonInfo add = new FormLocalPersonInfo();
            // The Load handler is called directly because the form is never shown, and it fills
            // the group list.
            TestUi.Call(add, "FormLocalPersonInfo_Load", null, EventArgs.Empty);
            add.txtPersonName.Text = "王小明";
            add.txtPhone.Text = "13800138000";
            add.cbGroup.Text = "VIP客户";
            add.txtAddress.Text = "一号楼";
            Assert.Empty(Save(add));
            DataRow row = Rows().Rows.Cast<DataRow>().Single();
            // The pinyin code holds the initials of the name. The parcel entered earlier takes the
            // new group, which shows the save matched it to this receiver's name and phone.
            Assert.Equal("WXM", row["PinYinCode"]);
            Assert.Equal("一号楼", row["Address"]);
            Assert.Equal("VIP客户", DbAccess.ExecuteSQLForScale("select PersonGroup from Package"));
            Assert.NotNull(LocalPersonCache.getInstance().loadByReceiverAndPhone("王小明", "13800138000"));

            // preID is set before Load, so the form loads the existing row and a save updates it
            // instead of inserting.
            FormLocalPersonInfo edit = new FormLocalPersonInfo { preID = (long)row["PersonID"] };
            TestUi.Call(edit, "FormLocalPersonInfo_Load", null, EventArgs.Empty);
            Assert.Equal("一号楼", edit.txtAddress.Text);
            Assert.Contains("VIP客户", edit.cbGroup.Items.Cast<string>());
            edit.cbGroup.Text = "黑名单";
            edit.txtRemark.Text = "放门卫";
            Assert.Empty(Save(edit));
            row = Rows().Rows.Cast<DataRow>().Single();
            Assert.Equal("放门卫", row["Remark"]);
            Assert.Equal("黑名单", row["PersonGroup"]);
            Assert.Equal("黑名单", DbAccess.ExecuteSQLForScale("select PersonGroup from Package"));
            // The group change is written to the receiver, to its parcel, and to the cache entry.
            Assert.Equal("黑名单", LocalPersonCache.getInstance().loadByReceiverAndPhone("王小明", "13800138000").Group);
        }

        [Fact]
        public void InfoRefusesAnEmptyNameAndAnotherReceiversNameAndPhone()
        {
            TestDb.Reset();
            Add("张三", "13911110001");
            Add("李四", "13922220002");

            FormLocalPersonInfo add = new FormLocalPersonInfo();
            // A name of only a space counts as empty.
            add.txtPersonName.Text = " ";
            Assert.Contains("不能为空", Save(add).Single());
            // On add, another receiver's name and phone are refused as existing.
            add.txtPersonName.Text = "张三";
            add.txtPhone.Text = "13911110001";
            Assert.Contains("已经存在", Save(add).Single());

            FormLocalPersonInfo edit = new FormLocalPersonInfo { preID = (long)Rows("PersonName='李四'").Rows[0]["PersonID"] };
            TestUi.Call(edit, "FormLocalPersonInfo_Load", null, EventArgs.Empty);
            // Saving the loaded row unchanged gives no message, so the row does not clash with
            // itself. Taking another receiver's name and phone is refused, and the table is
            // unchanged.
            Assert.Empty(Save(edit));
            edit.txtPersonName.Text = "张三";
            edit.txtPhone.Text = "13911110001";
            Assert.Contains("已经存在", Save(edit).Single());
            Assert.Equal(new[] { "张三", "李四" }, Rows().Rows.Cast<DataRow>().Select(r => r["PersonName"]));
        }

        [Fact]
        public void DoubleClickInPickModeReturnsThatReceiver()
        {
            TestDb.Reset();
            Add("张三", "13911110001");
            using (FormLocalPersonQuery frm = OpenQuery())
            {
                // A non-null SelectPerson puts the form in pick mode, and the double-click copies
                // the selected row into it.
                frm.SelectPerson = new LocalPerson();
                Grid(frm).Rows[0].Selected = true;
                // Column 1, row 0: the handler acts on the selected row, and the form hides
                // instead of closing.
                TestUi.Call(frm, "dataGridView1_CellDoubleClick", null, new DataGridViewCellEventArgs(1, 0));
                Assert.Equal("13911110001", frm.SelectPerson.Phone);
                Assert.False(frm.Visible);
            }
        }

        [Fact]
        public void ExportedListImportsBackAddingMissingRowsAndSkippingExisting()
        {
            TestDb.Reset();
            // Company values with a comma, quotes, and a line break test CSV quoting both ways.
            Add("张三", "13911110001", "顺达,\"快运\"");
            Add("李四", "13922220002", "多行\n公司");
            Add("王五", "");
            string path = Path.Combine(Path.GetTempPath(), "velbetia-receivers.csv");
            using (FormLocalPersonQuery frm = OpenQuery())
            {
                // The export settings are static, so the dotted-column list is reset to null right
                // after the export.
                ExcelHelper.setHiddenColumnList(new List<string> { "UserID", "CompanyID" });
                ExcelHelper.setDotColumnName(new[] { "Phone" });
                ExcelHelper.ExportGrid2CSVFile(Grid(frm), path, false, false);
                ExcelHelper.setDotColumnName(null);
            }
            Assert.Contains("\"=\"\"13911110001\"\"\"", File.ReadAllText(path));
            // Every receiver except the phoneless one is removed, and the cache is reloaded so the
            // import sees the two exported receivers as missing.
            DbAccess.ExecuteSQL("delete from LocalPerson where PersonName<>'王五'");
            LocalPersonCache.getInstance().reloadCache();

            bool ok = false;
            List<string> texts = TestUi.Answering(DialogResult.OK, () => ok = new FormExcelImport().ImportFile(path));
            Assert.True(ok);
            // The two removed receivers are added again and the remaining one is skipped. Phone,
            // company text, and pinyin code come back as they were.
            Assert.Contains("新增2条，跳过1条", texts.Single());
            DataTable rows = Rows();
            Assert.Equal(3, rows.Rows.Count);
            Assert.Equal("顺达,\"快运\"", rows.Select("PersonName='张三'")[0]["Company"]);
            Assert.Equal("13922220002", rows.Select("PersonName='李四'")[0]["Phone"]);
            Assert.Equal("多行\n公司", rows.Select("PersonName='李四'")[0]["Company"]);
            Assert.Equal("ZS", rows.Select("PersonName='张三'")[0]["PinYinCode"]);
            Assert.NotNull(LocalPersonCache.getInstance().loadByReceiverAndPhone("张三", "13911110001"));
        }

        [Fact]
        public void ImportRefusesAMissingFileAndAFileWithoutTheReceiverColumn()
        {
            TestDb.Reset();
            string path = Path.Combine(Path.GetTempPath(), "velbetia-noname.csv");
            File.WriteAllText(path, "收货电话,备注\n13911110001,x\n");
            // Both imports run inside one Answering call, so texts[0] comes from the missing file
            // and texts[1] from the file without a receiver column.
            List<string> texts = TestUi.Answering(DialogResult.OK, () =>
            {
                Assert.False(new FormExcelImport().ImportFile(path + ".none"));
                Assert.False(new FormExcelImport().ImportFile(path));
            });
            Assert.Contains("请先选择", texts[0]);
            Assert.Contains("没有“收货人”列", texts[1]);
            Assert.Equal(0, Rows().Rows.Count);
        }

        [Fact]
        public void DeleteSelectedRemovesThoseReceiversAndTheirCacheRows()
        {
            TestDb.Reset();
            Add("张三", "13911110001");
            Add("李四", "13922220002");
            using (FormLocalPersonQuery frm = OpenQuery())
            {
                DataGridView grid = Grid(frm);
                grid.ClearSelection();
                grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["PersonName"].Value == "张三").Selected = true;
                // Yes answers the confirmation. The last text is the result message, and the grid
                // drops the row.
                List<string> texts = TestUi.Answering(DialogResult.Yes, () => TestUi.Call(frm, "mDeleteSel_Click", null, EventArgs.Empty));
                Assert.Equal("1条记录删除成功了！", texts.Last());
                Assert.Equal(1, grid.Rows.Count);
            }
            Assert.Equal("李四", Rows().Rows.Cast<DataRow>().Single()["PersonName"]);
            // The deleted receiver is gone from the cache as well as from the table.
            Assert.Null(LocalPersonCache.getInstance().loadByReceiverAndPhone("张三", "13911110001"));
        }

        [Fact]
        public void RightClickOnASelectedReceiverDeletesEverySelectedRow()
        {
            TestDb.Reset();
            Add("张三", "13911110001");
            Add("李四", "13922220002");
            Add("王五", "13933330003");
            using (FormLocalPersonQuery frm = OpenQuery())
            {
                DataGridView grid = Grid(frm);
                grid.ClearSelection();
                grid.Rows[0].Selected = true;
                grid.Rows[1].Selected = true;
                // A right click on one of two selected rows keeps both selected. The menu item's
                // text and the confirmation both count 2.
                TestUi.RightClick(frm, grid, grid.Rows[1]);
                Assert.Equal("删除选中条目-2条", TestUi.Get<ToolStripMenuItem>(frm, "mDeleteSel").Text);
                List<string> texts = TestUi.Answering(DialogResult.Yes, () => TestUi.Call(frm, "mDeleteSel_Click", null, EventArgs.Empty));
                Assert.StartsWith("确认要删除选中的 2 个条目", texts.First());
                Assert.Equal(1, grid.Rows.Count);
            }
        }

        [Fact]
        public void PurgeDeletesOwnReceiversWithNoCheckInForSixMonths()
        {
            TestDb.Reset(TestDb.Clerk());
            Add("店员旧客", "13900000009");
            VALVOZOConst.LoginUser = TestDb.Manager();
            Add("新客", "13911110001");
            Add("旧客", "13922220002");
            Add("无记录", "13933330003");
            // Both receivers whose names end in the matched text get a check-in seven months back;
            // one is the clerk's and one the manager's. The third manager receiver gets no
            // check-in at all.
            DbAccess.ExecuteSQL("update LocalPerson set RecentTime=DATE_SUB(NOW(), INTERVAL 7 MONTH) where PersonName like '%旧客'");
            DbAccess.ExecuteSQL("update LocalPerson set RecentTime=NULL where PersonName='无记录'");

            using (FormLocalPersonQuery frm = OpenQuery())
            {
                List<string> texts = TestUi.Answering(DialogResult.OK, () => TestUi.Call(frm, "mDeleteNoRecent6M_Click", null, EventArgs.Empty));
                // Two are deleted: the manager's stale receiver and the one with no check-in. The
                // clerk's stale receiver survives because the purge covers only the login user's
                // own receivers.
                Assert.Equal("删除任务结束，共删除2条", texts.Single());
            }
            Assert.Equal(new[] { "店员旧客", "新客" }, Rows().Rows.Cast<DataRow>().Select(r => r["PersonName"]));
        }
    }
}
