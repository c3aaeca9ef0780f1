/*
 * Exercises sending parcels on behalf of customers, from saving them through the send form to
 * querying, changing state, deleting and scan collection. Rows are seeded through
 * SendPackageDAO.Save under whichever user VALVOZOConst.LoginUser holds at the time. The checks
 * then go through the query form's grid and straight reads of the SendPackage table. Each test
 * starts from TestDb.Reset. Most tests switch the login user partway to show that rows and
 * permissions depend on the current user. Message boxes are answered by TestUi.Answering, and
 * their texts are asserted.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using VelbeTia.DAO;
using VelbeTia.DB;
using Xunit;

namespace VelbeTia.Tests
{
    public class SendPackageTests
    {
        /// <summary>
        /// Saves a parcel under the current login user and fails the test with the DAO's message if
        /// the save is refused.
        /// </summary>
        private static void Send(string expressNo, string receiver = "李四", string phone = "13900139000", string express = "顺丰速运")
        {
            string msg;
            Assert.True(SendPackageDAO.Save(new SendPackage { Express = express, ExpressNO = expressNo, Receiver = receiver, Phone = phone }, out msg), msg);
        }

        /// <summary>
        /// Reads the raw State column for one number, so tests can check the stored value apart
        /// from the text the grid shows for it.
        /// </summary>
        private static int StateOf(string expressNo)
        {
            return (int)DbAccess.ExecuteSQLForScale("select State from SendPackage where ExpressNO='" + expressNo + "'");
        }

        /// <summary>
        /// Showing the form is what fills its grid here, because the tests read rows right after
        /// this call without pressing any search button.
        /// </summary>
        private static FormSendPKGQuery Query()
        {
            FormSendPKGQuery form = new FormSendPKGQuery();
            form.Show();
            return form;
        }

        [Fact]
        public void SaveThroughFormWritesRowAndRefusesDuplicateNumber()
        {
            TestDb.Reset(TestDb.Clerk());
            using (FormSendPackage form = new FormSendPackage())
            {
                form.txtSender.Text = "张三";
                form.txtReceiver.Text = "李四";
                form.txtPhone.Text = "13900139000";
                form.txtProvince.Text = "浙江省";
                form.txtTown.Text = "西湖区";
                form.cbExpress.Text = "顺丰速运";
                // The padded number checks that surrounding spaces are trimmed, both in the
                // success message and in the stored ExpressNO.
                form.txtExpressNO.Text = " SF123 ";
                form.txtWeight.Text = "1.5kg";
                form.txtFeeExpress.Text = "12.5";
                // btSave_Click is private, so it is invoked by reflection, and the success box is
                // answered with OK so the call returns.
                var texts = TestUi.Answering(DialogResult.OK, () => TestUi.Call(form, "btSave_Click", null, null));
                Assert.Contains("代寄包裹保存成功！（单号：SF123）", texts);

                DataRow row = DbAccess.ExecuteSQLForQuery("select * from SendPackage").Tables[0].Rows[0];
                // The row keeps the trimmed number, State 0 for a new parcel, and the clerk's
                // name, user ID and company from Reset. The ID columns come back as long and the
                // fee as decimal, which is why the expected values are 2L, 100L and 12.5m.
                Assert.Equal(new object[] { "张三", "李四", "LS", "浙江省", "西湖区", "顺丰速运", "SF123", "1.5kg", 12.5m, 0, "店员", 2L, 100L },
                    new[] { "Sender", "Receiver", "PinYinCode", "Province", "Town", "Express", "ExpressNO", "Weight", "FeeExpress", "State", "Operator", "UserID", "CompanyID" }.Select(c => row[c]));
                Assert.NotEqual("", row["SendTime"]);

                // Pressing save again on the same form resends the same number, so the duplicate
                // check must stop it, and the table must still hold one row.
                texts = TestUi.Answering(DialogResult.OK, () => TestUi.Call(form, "btSave_Click", null, null));
                Assert.Contains("物流单号不能重复，已经存在单号(SF123)的记录", texts);
                Assert.Equal(1, SendPackageDAO.CountAll());
            }
        }

        [Fact]
        public void QueryListsOwnParcelsWithStateTextAndFilters()
        {
            TestDb.Reset(TestDb.Clerk());
            Send("SF001", "李四");
            Send("SF002", "赵五", "13700137000");
            // The parcel saved while the manager is logged in belongs to another user, so the
            // clerk's query below must leave it out.
            VALVOZOConst.LoginUser = TestDb.Manager();
            Send("SF003");
            VALVOZOConst.LoginUser = TestDb.Clerk();

            using (FormSendPKGQuery form = Query())
            {
                DataGridView grid = form.dataGridView1;
                // Only the clerk's two parcels appear, and the status label shows the same count.
                Assert.Equal(2, grid.Rows.Count);
                Assert.Equal("物流单号", grid.Columns["ExpressNO"].HeaderText);
                Assert.Equal("待揽收", grid.Rows[0].Cells["State"].FormattedValue);
                Assert.Equal("2", TestUi.Get<ToolStripStatusLabel>(form, "tsslSystemCount").Text);

                // Setting the filter text alone refilters the grid; no search call is made. The
                // key matches SF002's phone only.
                form.filterKey.Text = "1370";
                Assert.Equal("SF002", grid.Rows[0].Cells["ExpressNO"].Value);
                Assert.Equal(1, grid.Rows.Count);

                form.filterKey.Text = "";
                // Every seeded parcel is still in state 0, so filtering on another state leaves
                // the grid empty.
                form.filterState.SelectedItem = "已揽收";
                Assert.Equal(0, grid.Rows.Count);
            }
        }

        [Fact]
        public void ManagerSetsStateOfSelectionAndClerkIsRefused()
        {
            TestDb.Reset();
            Send("SF001");
            Send("SF002");
            using (FormSendPKGQuery form = Query())
            {
                form.dataGridView1.ClearSelection();
                // The grid lists the newest parcel first, so row 1 is SF001. That is why SF001
                // changes to state 2 while SF002 stays at 0.
                form.dataGridView1.Rows[1].Selected = true;
                var texts = TestUi.Answering(DialogResult.OK, () => form.setExpressState(2));
                Assert.Contains("1条记录设置\"中转中\"成功了！", texts);
                Assert.Equal(2, StateOf("SF001"));
                Assert.Equal(0, StateOf("SF002"));
                Assert.Equal("中转中", form.dataGridView1.Rows[1].Cells["State"].FormattedValue);

                VALVOZOConst.LoginUser = TestDb.Clerk();
                // SF002 is selected as the clerk, and the refusal must leave its stored state at
                // 0.
                form.dataGridView1.Rows[0].Selected = true;
                texts = TestUi.Answering(DialogResult.OK, () => form.setExpressState(3));
                Assert.Contains("非管理员不允许操作！", texts);
                Assert.Equal(0, StateOf("SF002"));
            }
        }

        [Fact]
        public void DeleteSelectedOnlyAfterYes()
        {
            TestDb.Reset();
            Send("SF001");
            Send("SF002");
            using (FormSendPKGQuery form = Query())
            {
                // Row 0 is the newer SF002. Answering No must keep both rows, and only the Yes
                // answer removes SF002 and leaves SF001.
                form.dataGridView1.Rows[0].Selected = true;
                TestUi.Answering(DialogResult.No, () => TestUi.Call(form, "mDeleteSel_Click", null, null));
                Assert.Equal(2, SendPackageDAO.CountAll());

                var texts = TestUi.Answering(DialogResult.Yes, () => TestUi.Call(form, "mDeleteSel_Click", null, null));
                Assert.Contains("1条记录删除成功了！", texts);
                Assert.Equal(1, form.dataGridView1.Rows.Count);
                Assert.Equal("SF001", form.dataGridView1.Rows[0].Cells["ExpressNO"].Value);
            }
        }

        [Fact]
        public void ScanCollectsSavedNumberAndReportsUnknownAndRefused()
        {
            TestDb.Reset();
            Send("YT900");
            using (FormSendPKGQuery query = Query())
            using (FormScanSend form = new FormScanSend())
            {
                // The input carries a trailing apostrophe, yet the assertion checks that row YT900
                // itself moved to state 1 and that the box is cleared for the next scan.
                form.txtExpressNO.Text = "YT900'";
                TestUi.Call(form, "collectExpressNO");
                Assert.Equal(1, StateOf("YT900"));
                Assert.Equal("", form.txtExpressNO.Text);
                // The open query form shows the new state without the test reloading it.
                Assert.Equal("已揽收", query.dataGridView1.Rows[0].Cells["State"].FormattedValue);

                form.txtExpressNO.Text = "YT404";
                TestUi.Call(form, "collectExpressNO");

                VALVOZOConst.LoginUser = TestDb.Clerk();
                form.txtExpressNO.Text = "YT900";
                TestUi.Call(form, "collectExpressNO");

                // The scan list holds the newest entry first, so the three scans read in reverse
                // order: the clerk's refusal, then the unknown number, then the first success.
                Assert.Equal(new[] { "揽收失败-单号YT900:非管理员不允许操作！", "揽收失败-单号YT404不存在", "揽收成功-单号YT900" },
                    form.listBox1.Items.Cast<string>());
            }
        }
    }
}
