/*
 * These tests drive the package query form in-process. Each test resets the test database, enters
 * parcels through TestDb, opens the form, then sets filter controls or calls its private handlers
 * by name through TestUi.Call. Results are read back from the grid with Row and Listed, and
 * sometimes also from the database through PackageDAO. Menu answers the modal windows a handler
 * opens and collects the message-box texts for assertions. VALVOZOConst.LoginUser is static state
 * that both the form and the DAO read, so the login user in effect when TestDb.Enter runs decides
 * who owns each parcel. Tests switch it to check what a manager and a clerk may see or change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RenvaNo.VALVOZOHelper;
using VelbeTia.DAO;
using VelbeTia.DB;
using Xunit;

namespace VelbeTia.Tests
{
    public class PackageQueryTests
    {
        /// <summary>
        /// Reflection flags for private instance members, used to reach fields and methods inside
        /// WinForms dialog classes.
        /// </summary>
        private const BindingFlags PRIVATE = BindingFlags.Instance | BindingFlags.NonPublic;

        /// <summary>
        /// Show runs the form's load work. DoEvents then processes the window messages queued
        /// during Show once, so the grid is filled before a test reads it.
        /// </summary>
        private static FormPackageQuery Open()
        {
            FormPackageQuery form = new FormPackageQuery();
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Single throws when no row or more than one row carries the number, so a missing or
        /// duplicated parcel fails the test here.
        /// </summary>
        private static DataGridViewRow Row(FormPackageQuery form, string expressNo)
        {
            return form.dataGridView1.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["ExpressNO"].Value.ToString() == expressNo);
        }

        /// <summary>
        /// Sorting makes assertions independent of the grid's row order. An empty grid gives "",
        /// which the tests use to assert "nothing listed".
        /// </summary>
        private static string Listed(FormPackageQuery form)
        {
            return string.Join(",", form.dataGridView1.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["ExpressNO"].Value.ToString()).OrderBy(s => s));
        }

        /// <summary>
        /// The earlier selection is cleared first, so rows selected by a previous step are not
        /// carried into the next menu action.
        /// </summary>
        private static void Select(FormPackageQuery form, params string[] expressNos)
        {
            form.dataGridView1.ClearSelection();
            foreach (string no in expressNos) Row(form, no).Selected = true;
        }

        /// <summary>
        /// 执行菜单动作并应答其间的模态窗口：输入框填 input 后确定，保存文件对话框存为 saveAs，其余按 result；返回消息框文字
        /// </summary>
        private static List<string> Menu(FormPackageQuery form, string handler, string input = null, string saveAs = null, DialogResult result = DialogResult.OK)
        {
            // Receives the msgbox_text of every message box answered while the handler runs, in
            // the order the ticks met them.
            List<string> texts = new List<string>();
            // A WinForms timer ticks on the UI thread. While the handler blocks inside ShowDialog,
            // that dialog's modal message loop still dispatches Tick, which lets the lambda answer
            // it. Leaving the using block disposes the timer once the handler has returned.
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // The open forms are copied first, because setting DialogResult closes a modal
                    // form and would change Application.OpenForms during enumeration.
                    foreach (Form modal in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        // A modal form with an "owner" field holding a FileDialog is taken as that
                        // dialog's window. For it the path is typed and the save button is
                        // pressed, instead of setting DialogResult.
                        FieldInfo owner = modal.GetType().GetField("owner", PRIVATE);
                        FileDialog dialog = owner == null ? null : owner.GetValue(modal) as FileDialog;
                        if (dialog != null)
                        {
                            //Mono 的文件对话框：文件名框填入路径后按“保存”
                            ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", PRIVATE).GetValue(dialog)).Text = saveAs;
                            typeof(FileDialog).GetMethod("OnClickOpenSaveButton", PRIVATE).Invoke(dialog, new object[] { null, EventArgs.Empty });
                            // The dialog's window is skipped for the message-text and DialogResult
                            // steps below; pressing save is enough to close it.
                            continue;
                        }
                        // The input box text is set before DialogResult, so the handler reads the
                        // given value after ShowDialog returns OK.
                        if (modal is FormInputBox) TestUi.Get<TextBox>(modal, "txtInput").Text = input;
                        // Only windows with a msgbox_text field add text. Input boxes and other
                        // modals are answered but add nothing to the list.
                        FieldInfo text = modal.GetType().GetField("msgbox_text", PRIVATE);
                        if (text != null) texts.Add((string)text.GetValue(modal));
                        // Setting DialogResult on a modal form closes it and returns this value
                        // from ShowDialog. A dialog shown after this one is answered on a later
                        // tick.
                        modal.DialogResult = result;
                    }
                };
                timer.Start();
                // This call does not return until every dialog the handler opens has been answered
                // by the timer.
                TestUi.Call(form, handler, null, EventArgs.Empty);
            }
            return texts;
        }

        [Fact]
        public void SearchFiltersByKeywordFetchCodeStateShelfAndDateWithinTheUsersScope()
        {
            // The clerk is the login user when CK0001 is entered, so that parcel belongs to the
            // clerk. The manager owns the three entered after LoginUser is switched.
            TestDb.Reset(TestDb.Clerk());
            TestDb.Enter("CK0001");
            VALVOZOConst.LoginUser = TestDb.Manager();
            TestDb.Enter("YT1001", "13911112222", "A架");
            TestDb.Enter("ZT2002", "13833334444", "B架", 1, DateTime.Now.AddDays(-3));
            TestDb.Enter("SF3003", shelf: "A架", state: 2);
            DbAccess.ExecuteSQL("update Package set FetchCode='A7K9Q' where ExpressNO='SF3003'");

            using (FormPackageQuery form = Open())
            {
                // The manager's scope covers the clerk's parcel too, so all four are listed and
                // the status count is 4.
                Assert.Equal("CK0001,SF3003,YT1001,ZT2002", Listed(form));
                Assert.Equal("4", form.tsslSystemCount.Text);
                form.filterKey.Text = "2002";
                Assert.Equal("ZT2002", Listed(form));
                form.filterKey.Text = "A7K9Q";
                Assert.Equal("SF3003", Listed(form));
                // "2002" matches part of an express number, but the partial fetch code "A7K9"
                // matches nothing, while the full code "A7K9Q" finds SF3003.
                form.filterKey.Text = "A7K9";
                Assert.Equal("", Listed(form));
                form.filterKey.Text = "";

                // Index 2 lists only the state-1 parcel (ZT2002) and index 3 only the state-2
                // parcel (SF3003). Index 0 brings back every state before the next filter is
                // checked.
                form.filterSate.SelectedIndex = 2;
                Assert.Equal("ZT2002", Listed(form));
                form.filterSate.SelectedIndex = 3;
                Assert.Equal("SF3003", Listed(form));
                form.filterSate.SelectedIndex = 0;

                form.filterShelf.Text = "A架";
                Assert.Equal("SF3003,YT1001", Listed(form));
                form.filterShelf.Text = "";

                // The company is changed in the database before filterCompany_Enter, because that
                // handler fills the company list the combo box offers.
                DbAccess.ExecuteSQL("update Package set ExpressCompany='韵达快递' where ExpressNO='ZT2002'");
                TestUi.Call(form, "filterCompany_Enter", null, EventArgs.Empty);
                TestUi.Get<ComboBox>(form, "filterCompany").SelectedItem = "韵达快递";
                Assert.Equal("ZT2002", Listed(form));
                TestUi.Call(form, "btAllCompany_Click", null, EventArgs.Empty);
                Assert.Equal("CK0001,SF3003,YT1001,ZT2002", Listed(form));

                // Yesterday as the lower bound drops ZT2002, entered three days ago. Setting
                // Checked turns the bound on, and SeachByFilterAction reruns the search.
                form.dateTimeFrom.Value = DateTime.Today.AddDays(-1);
                form.dateTimeFrom.Checked = true;
                form.SeachByFilterAction();
                Assert.Equal("CK0001,SF3003,YT1001", Listed(form));

                // With the clerk logged in, "all" lists only the clerk's own parcel, and the count
                // follows with 1.
                VALVOZOConst.LoginUser = TestDb.Clerk();
                TestUi.Call(form, "btAll_Click", null, EventArgs.Empty);
                Assert.Equal("CK0001", Listed(form));
                Assert.Equal("1", form.tsslSystemCount.Text);
            }
        }

        /// <summary>
        /// Selecting only P1 checks that the state change reaches just that row. P2 stays unsigned,
        /// and SignTime is written on signing and emptied on undo.
        /// </summary>
        [Fact]
        public void SetSignedAndBackShowsInTheGridAndSetsThenClearsSignTime()
        {
            TestDb.Reset();
            TestDb.Enter("P1");
            TestDb.Enter("P2");
            using (FormPackageQuery form = Open())
            {
                Select(form, "P1");
                Assert.Equal(new[] { "1条记录设置\"已签收\"成功了！" }, Menu(form, "mSetStateSigned_Click"));
                Assert.Equal("已签收", Row(form, "P1").Cells["State"].FormattedValue);
                Assert.Equal("未签收", Row(form, "P2").Cells["State"].FormattedValue);
                Assert.NotEqual("", PackageDAO.SelectByExpressNO("P1", VALVOZOConst.LoginUser).SignTime);

                Select(form, "P1");
                Menu(form, "mSetStateNoSigned_Click");
                Assert.Equal("未签收", Row(form, "P1").Cells["State"].FormattedValue);
                Assert.Equal("", PackageDAO.SelectByExpressNO("P1", VALVOZOConst.LoginUser).SignTime);
            }
        }

        /// <summary>
        /// A right click on a row that is already selected must not collapse the selection to that
        /// one row, so the menu still acts on both.
        /// </summary>
        [Fact]
        public void RightClickOnASelectedRowKeepsEverySelectedRowForTheMenu()
        {
            TestDb.Reset();
            TestDb.Enter("K1");
            TestDb.Enter("K2");
            using (FormPackageQuery form = Open())
            {
                Select(form, "K1", "K2");
                TestUi.RightClick(form, form.dataGridView1, Row(form, "K1"));
                Assert.Equal(2, form.dataGridView1.SelectedRows.Count);
            }
        }

        /// <summary>
        /// Each handler asks for a value through FormInputBox, which Menu fills. X3 stays
        /// unselected to prove that only the selected rows change.
        /// </summary>
        [Theory]
        [InlineData("mSetRemark_Click", "Remark", "放门卫", "2条记录设置备注成功！")]
        [InlineData("mSetShelf_Click", "Shelf", "C架", "2条记录设置货架成功！")]
        [InlineData("mSetExpressCompany_Click", "ExpressCompany", "韵达快递", "2条记录修改物流公司成功！")]
        public void InputMenuItemsChangeEverySelectedRow(string handler, string column, string value, string message)
        {
            TestDb.Reset();
            TestDb.Enter("X1", shelf: "A架");
            TestDb.Enter("X2", shelf: "A架");
            TestDb.Enter("X3", shelf: "A架");
            using (FormPackageQuery form = Open())
            {
                Select(form, "X1", "X2");
                Assert.Equal(new[] { message }, Menu(form, handler, value));
                Assert.Equal(value, Row(form, "X1").Cells[column].Value);
                Assert.Equal(value, Row(form, "X2").Cells[column].Value);
                Assert.NotEqual(value, Row(form, "X3").Cells[column].Value);
            }
        }

        [Fact]
        public void ManagerMovesRowsToACompanyUserAndOnlyAManagerIsOfferedTheMove()
        {
            TestDb.Reset();
            // CompanyUsers maps user ids, as strings, to names. The grid shows UserID through this
            // map, and the move accepts only a name found in it.
            VALVOZOConst.CompanyUsers = new Dictionary<string, string> { { "1", "站长" }, { "2", "店员" } };
            TestDb.Enter("M1");
            TestDb.Enter("M2");
            using (FormPackageQuery form = Open())
            {
                Select(form, "M1");
                // An unknown name is refused with a message and nothing moves. The known name
                // moves M1 to user 2, which the grid then shows by name.
                Assert.Equal(new[] { "本单位没有站点用户：路人" }, Menu(form, "mMove2User_Click", "路人"));
                Assert.Equal(new[] { "1条记录转移到站点用户【店员】成功！" }, Menu(form, "mMove2User_Click", "店员"));
                Assert.Equal(2, PackageDAO.SelectByExpressNO("M1", VALVOZOConst.LoginUser).UserID);
                Assert.Equal("店员", Row(form, "M1").Cells["UserID"].FormattedValue);
                Assert.Equal("站长", Row(form, "M2").Cells["UserID"].FormattedValue);

                // Under the clerk, the context menu's Opening handler hides the move item, which
                // Available false reports.
                VALVOZOConst.LoginUser = TestDb.Clerk();
                TestUi.Call(form, "contextMenuStripGrid_Opening", null, new CancelEventArgs());
                Assert.False(TestUi.Get<ToolStripMenuItem>(form, "mMove2User").Available);
            }
        }

        [Fact]
        public void GridTranslatesHeadersStatesMessagesAndShowsTheIdOfAUserOutsideTheCompanyList()
        {
            TestDb.Reset();
            VALVOZOConst.CompanyUsers = new Dictionary<string, string> { { "1", "站长" } };
            TestDb.Enter("G1", state: 2);
            // UserID 7 is absent from CompanyUsers, so the cell shows the raw id 7. Messaged=3 is
            // formatted with the count and a prompt text.
            DbAccess.ExecuteSQL("update Package set Messaged=3, UserID=7 where ExpressNO='G1'");
            using (FormPackageQuery form = Open())
            {
                DataGridViewRow row = Row(form, "G1");
                Assert.Equal("物流单号", form.dataGridView1.Columns["ExpressNO"].HeaderText);
                Assert.False(form.dataGridView1.Columns["PinYinCode"].Visible);
                Assert.Equal("问题件", row.Cells["State"].FormattedValue);
                Assert.Equal("已通知3次,请电联", row.Cells["Messaged"].FormattedValue);
                Assert.Equal("7", row.Cells["UserID"].FormattedValue);
            }
        }

        [Fact]
        public void ArrivalSmsGoesOncePerPhoneThroughTheSiteAndTheGridShowsIt()
        {
            TestDb.Reset();
            VALVOZOConst.WebSite = "www.parcelnotify.example";
            TestDb.Enter("S1", "13912345678");
            TestDb.Enter("S2", "13912345678");
            TestDb.Enter("S3", "13700001111");
            // The outbox file is appended to per sent message. The lines already present are
            // counted, so only the line this test adds is read.
            string outbox = Environment.GetEnvironmentVariable("VELBETIA_SITE_OUTBOX");
            int before = File.Exists(outbox) ? File.ReadAllLines(outbox).Length : 0;
            using (FormPackageQuery form = Open())
            {
                Select(form, "S1", "S2");
                // S1 and S2 share one phone, so one message is sent for two parcels. The last
                // field of the outbox line is that count of 2. Skip(1) leaves out the line's first
                // field.
                Assert.Equal(new[] { "共2个待取包裹，到达短信发送成功1条，失败0条。" }, Menu(form, "mSendMessage_Click"));
                string[] line = File.ReadAllLines(outbox).Skip(before).Single().Split('\t');
                Assert.Equal(new[] { "站长", "13912345678", "ARRIVEDSIMPLE", "2" }, line.Skip(1).Take(4));
                // The notify count is shown on every parcel of that phone. S3, which was not
                // selected, stays unnotified.
                Assert.Equal("已通知1次", Row(form, "S2").Cells["Messaged"].FormattedValue);
                Assert.Equal("未通知", Row(form, "S3").Cells["Messaged"].FormattedValue);
            }
        }

        [Fact]
        public void DeleteAsksFirstAndRefusesARowThatIsNoLongerTheClerks()
        {
            // The clerk is the login user, so both parcels belong to the clerk.
            TestDb.Reset(TestDb.Clerk());
            TestDb.Enter("C1");
            TestDb.Enter("C2");
            using (FormPackageQuery form = Open())
            {
                Select(form, "C1");
                // Answering No to the confirmation deletes nothing. With Yes, the confirmation
                // text comes first and the result text last.
                Assert.Equal(new[] { "确认要删除选中的 1 个条目吗？(删除无法找回)" }, Menu(form, "mDeleteSel_Click", result: DialogResult.No));
                Assert.Equal("C1,C2", Listed(form));
                Assert.Equal("1条记录删除成功了！", Menu(form, "mDeleteSel_Click", result: DialogResult.Yes).Last());
                Assert.Equal("C2", Listed(form));

                //列表中的包裹已转给站长：店员删除不了
                DbAccess.ExecuteSQL("update Package set UserID=1 where ExpressNO='C2'");
                Select(form, "C2");
                // The database change is not shown in the grid, so C2 is still listed and
                // selectable. The delete is limited to the clerk's rows, so it reports 0 and the
                // row still exists for the manager.
                Assert.Equal("0条记录删除成功了！", Menu(form, "mDeleteSel_Click", result: DialogResult.Yes).Last());
                Assert.NotNull(PackageDAO.SelectByExpressNO("C2", TestDb.Manager()));
            }
        }

        [Fact]
        public void ExportWritesTheShownColumnsWithTheExpressNoAsTextAndLeavesTheHiddenOnesOut()
        {
            TestDb.Reset();
            TestDb.Enter("7300123456789012");
            // The file is deleted first, so a file left by an earlier run cannot satisfy the
            // assertions.
            string path = Path.Combine(Path.GetTempPath(), "velbetia-query-export.csv");
            File.Delete(path);
            using (FormPackageQuery form = Open())
            {
                Assert.Equal(new[] { "导出1条记录到文件：" + path }, Menu(form, "mExportExcel_Click", saveAs: path));
            }
            string[] lines = File.ReadAllLines(path);
            File.Delete(path);
            Assert.StartsWith("序号,FID,物流公司,物流单号,收货人", lines[0]);
            Assert.DoesNotContain("站点用户", lines[0]);
            // The 16-digit number is written as ="…" inside CSV quotes, so a spreadsheet keeps it
            // as text. A plain number would be cut to 15 significant digits.
            Assert.Contains(",\"=\"\"7300123456789012\"\"\",", lines[1]);
        }

        [Fact]
        public void WithTheExpressCodeShownARequeryKeepsTheGridReadable()
        {
            TestDb.Reset();
            TestDb.Enter("Q1");
            TestDb.Enter("Q2");
            TestDb.Enter("Q3");
            // DictUserConfig is static, so the finally block removes this switch and later tests
            // run without express-code painting.
            VALVOZOConst.DictUserConfig[UserConfig.CODE_PKGQUERY_QRCODEPAINT] = new UserConfig { OnOff = 1 };
            try
            {
                using (FormPackageQuery form = Open())
                {
                    Select(form, "Q2", "Q1");
                    form.SeachByFilterAction();
                    // All three rows were entered without a shelf, and after the requery each
                    // Shelf cell still holds DBNull, not replaced by painted content.
                    Assert.Equal(3, form.dataGridView1.Rows.Cast<DataGridViewRow>().Count(r => r.Cells["Shelf"].Value is DBNull));
                    Assert.Equal("中通快递(Q3)王小明-13800138000", TestUi.Get<TextBox>(form, "txtSelectInfo").Text);
                }
            }
            finally
            {
                VALVOZOConst.DictUserConfig.Remove(UserConfig.CODE_PKGQUERY_QRCODEPAINT);
            }
        }

        /// <summary>
        /// R1 is entered after the form has loaded, so only the refresh flag can bring it into the
        /// grid.
        /// </summary>
        [Fact]
        public void AChangeMadeElsewhereIsShownAtTheNextPaint()
        {
            TestDb.Reset();
            using (FormPackageQuery form = Open())
            {
                TestDb.Enter("R1");
                VALVOZOConst.MsgPackageNeedRefresh = true;
                // Refresh paints at once. The paint sees the flag, requeries, and clears the flag
                // again.
                form.Refresh();
                Assert.Equal("R1", Listed(form));
                Assert.False(VALVOZOConst.MsgPackageNeedRefresh);
            }
        }
    }
}
