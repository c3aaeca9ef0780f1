/*
 * These tests cover the scan-to-sign form, the scan-to-shelf form, and shelf management. Scan
 * types a code into txtExpressNO and calls the form's own KeyDown handler with Enter, as a scanner
 * would, returning any message-box texts. LastLog reads item 0 of listBox1, which each assertion
 * here uses as the newest log line. Load reads parcels back in the manager's scope, so parcels of
 * any owner are found. SaveShelf writes a shelf and reloads ShelfCache, because scanning looks
 * shelf codes up in that cache.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using VelbeTia.DAO;
using Xunit;

namespace VelbeTia.Tests
{
    public class ScanTests
    {
        /// <summary>
        /// 在扫码框输入并回车（窗体自己的 KeyDown 处理）；返回其间弹出的消息
        /// </summary>
        private static List<string> Scan(Form form, string code)
        {
            TestUi.Get<TextBox>(form, "txtExpressNO").Text = code;
            // Message boxes are closed with OK. Most scans only write to the log, so the returned
            // list is usually empty.
            return TestUi.Answering(DialogResult.OK, () => TestUi.Call(form, "txtExpressNO_KeyDown", null, new KeyEventArgs(Keys.Enter)));
        }

        private static string LastLog(Form form)
        {
            return TestUi.Get<ListBox>(form, "listBox1").Items[0].ToString();
        }

        private static Package Load(string expressNo)
        {
            // Reading in the manager's scope makes clerk-owned parcels visible as well.
            return PackageDAO.SelectByExpressNO(expressNo, TestDb.Manager());
        }

        private static void SaveShelf(string name, string code)
        {
            string msg;
            // msg is the assertion message, so a failed save reports its reason. The cache reload
            // lets the forms resolve the new code.
            Assert.True(ShelfDAO.Save(new Shelf { Name = name, Code = code, UserID = 1, CompanyID = TestDb.COMPANY }, out msg), msg);
            ShelfCache.getInstance().reloadCache();
        }

        [Fact]
        public void ScanSignSignsAParcelInStockAndTellsOfOthersWaiting()
        {
            TestDb.Reset();
            TestDb.Enter("SF1001");
            TestDb.Enter("SF1002");
            // The flag is cleared first, so the later assertion shows that the scan itself raised
            // it.
            VALVOZOConst.MsgPackageNeedRefresh = false;
            using (FormScanSign form = new FormScanSign())
            {
                Scan(form, "SF1001");
                // The log counts the receiver's other unsigned parcels; here that is SF1002.
                Assert.Equal("签收成功-单号SF1001,收货人尚有（1个）其他未签包裹！", LastLog(form));
            }
            Package pkg = Load("SF1001");
            Assert.Equal((int)Package.ExpressState.Signed, pkg.State);
            Assert.NotEqual("", pkg.SignTime);
            Assert.Contains("SF1001", VALVOZOConst.ListExpressNOSigned);
            Assert.True(VALVOZOConst.MsgPackageNeedRefresh);
            Assert.Equal(0, Load("SF1002").State);
        }

        [Fact]
        public void ScanSignChecksInAnUnknownNumberOnlyWhenTickedAndSkipsASignedOne()
        {
            TestDb.Reset();
            TestDb.Enter("SF2001", state: 1);
            // The sign time is read before scanning to show that skipping an already signed parcel
            // leaves it unchanged.
            string signTime = Load("SF2001").SignTime;
            using (FormScanSign form = new FormScanSign())
            {
                Scan(form, "SF2001");
                Assert.Equal("签收跳过!该包裹此前已签收过了！单号-SF2001", LastLog(form));

                // The auto-enter box starts ticked, so an unknown number is entered, signed as
                // state 1, and put in its own group.
                Scan(form, "NEW2002");
                Assert.Equal("自动入仓成功-单号:NEW2002,并自动设置为【已签收】！", LastLog(form));

                TestUi.Get<CheckBox>(form, "ckAutoEnterNoExists").Checked = false;
                Scan(form, "NEW2003");
                // With the box cleared, an unknown number fails and no parcel is created.
                Assert.Equal("签收失败-单号NEW2003不存在", LastLog(form));
            }
            Assert.Equal(signTime, Load("SF2001").SignTime);
            Package auto = Load("NEW2002");
            Assert.Equal(1, auto.State);
            Assert.Equal("自动补仓", auto.PersonGroup);
            Assert.Null(Load("NEW2003"));
        }

        [Fact]
        public void AManagerSignsAndShelvesAColleaguesParcelButAClerkOnlyHisOwn()
        {
            TestDb.Reset(TestDb.Clerk());
            TestDb.Enter("CL3001");
            TestDb.Enter("CL3003");
            VALVOZOConst.LoginUser = TestDb.Manager();
            TestDb.Enter("MG3002");
            SaveShelf("一号架", "A1");
            using (FormScanSign form = new FormScanSign())
            {
                Scan(form, "CL3001");
                // The manager signs the clerk's parcel. The count of 2 includes the clerk's and
                // the manager's other unsigned parcels.
                Assert.Equal("签收成功-单号CL3001,收货人尚有（2个）其他未签包裹！", LastLog(form));
            }
            using (FormScanShelf form = new FormScanShelf())
            {
                // The shelf code is scanned first to set the current shelf. The next parcel scan
                // binds to it.
                Scan(form, "A1");
                Scan(form, "CL3003");
                Assert.Equal("绑定成功-单号CL3003→货架一号架", LastLog(form));
            }
            Assert.Equal(1, Load("CL3001").State);
            Assert.Equal("一号架", Load("CL3003").Shelf);

            VALVOZOConst.LoginUser = TestDb.Clerk();
            // The clerk's DAO calls change no rows for the manager's parcel and return 0.
            Assert.Equal(0, PackageDAO.UpdateSignedByExpressNO("MG3002", Package.ExpressState.Signed));
            Assert.Equal(0, PackageDAO.UpdateShelfByExpressNO("MG3002", "一号架"));
        }

        [Fact]
        public void DocumentCameraSignsTheNumbersNamedByPhotosAtTheirTime()
        {
            TestDb.Reset();
            TestDb.Enter("YT40000001");
            TestDb.Enter("YT40000002");
            string folder = Path.Combine(Path.GetTempPath(), "velbetia-scan-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            DateTime shot = new DateTime(2025, 3, 4, 10, 20, 30);
            // Each file's write time is the base time plus its index in minutes. Only the first
            // two names match entered parcels, one with a "_2" suffix and an uppercase extension.
            string[] names = { "YT40000001.jpg", "YT40000002_2.JPG", "abc.jpg", "中文图片文件名称样例.jpg", "YT40000009.txt" };
            for (int i = 0; i < names.Length; i++)
            {
                string file = Path.Combine(folder, names[i]);
                File.WriteAllText(file, "");
                File.SetLastWriteTime(file, shot.AddMinutes(i));
            }
            try
            {
                using (FormScanSign form = new FormScanSign())
                {
                    TestUi.Get<TextBox>(form, "txtImagePath").Text = folder;
                    // Turning watching on starts the image timer. Stopping the timer makes the
                    // direct ScanImageExpressNO call the only scan.
                    TestUi.Call(form, "btOnOrOff_Click", null, EventArgs.Empty);
                    TestUi.Get<Timer>(form, "timerScanImage").Enabled = false;
                    TestUi.Call(form, "ScanImageExpressNO");
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
            // Each sign time equals its photo's write time. The count stays 2, so the other files
            // add no parcels.
            Assert.Equal(shot, DateTime.Parse(Load("YT40000001").SignTime));
            Assert.Equal(shot.AddMinutes(1), DateTime.Parse(Load("YT40000002").SignTime));
            Assert.Equal(2, PackageDAO.CountAll(TestDb.Manager()));
        }

        [Fact]
        public void ScanShelfPutsScannedParcelsOnTheScannedShelfAndSwitchesOnANewCode()
        {
            TestDb.Reset();
            SaveShelf("一号架", "A1");
            SaveShelf("二号架", "B2");
            TestDb.Enter("ZT5001", phone: "13900005001");
            TestDb.Enter("ZT5002", phone: "13900005002");
            using (FormScanShelf form = new FormScanShelf())
            {
                // The lowercase code is accepted for shelf A1.
                Scan(form, "a1");
                Scan(form, "ZT5001");
                Scan(form, "ZT5002");
                Assert.Equal("绑定成功-单号ZT5002→货架一号架", LastLog(form));
                // A new shelf code switches the current shelf, so ZT5002 moves on to the second
                // shelf. An unknown number then fails to bind.
                Scan(form, "B2");
                Scan(form, "ZT5002");
                Scan(form, "ZT5999");
                Assert.Equal("绑定失败-单号ZT5999不存在", LastLog(form));
            }
            Assert.Equal("一号架", Load("ZT5001").Shelf);
            Assert.Equal("二号架", Load("ZT5002").Shelf);
            string shelf;
            // PersonShelfCache keeps the latest shelf per phone, so ZT5002's phone maps to the
            // second shelf.
            Assert.True(PersonShelfCache.getInstance().Contain("13900005002", out shelf));
            Assert.Equal("二号架", shelf);
        }

        [Fact]
        public void ScanShelfRefusesAnUnknownShelfCodeAndKeepsTheShelfUnset()
        {
            TestDb.Reset();
            TestDb.Enter("ZT6001");
            using (FormScanShelf form = new FormScanShelf())
            {
                // With no current shelf, the scan is read as a shelf code. The unknown code is
                // refused, and the current shelf stays null.
                List<string> msgs = Scan(form, "ZT6001");
                Assert.Equal(new List<string> { "货架编码【ZT6001】不存在，请先扫描货架编码！" }, msgs);
                Assert.Null(TestUi.Get<string>(form, "sCurrentShelf"));
            }
            // The parcel's shelf remains empty.
            Assert.Equal("", Load("ZT6001").Shelf);
        }

        [Fact]
        public void ShelfManageSavesEditsAndDeletesAShelfKeepingTheCacheInStep()
        {
            TestDb.Reset();
            using (FormShelfManage form = new FormShelfManage())
            {
                form.Show();
                DataGridView grid = TestUi.Get<DataGridView>(form, "dataGridView1");
                Action<string, string> save = (name, code) =>
                {
                    TestUi.Get<TextBox>(form, "txtName").Text = name;
                    TestUi.Get<TextBox>(form, "txtCode").Text = code;
                    TestUi.Call(form, "btSave_Click", null, EventArgs.Empty);
                };
                //点第一行（保存后不留选中行，点原来的行也要载入）
                Action select = () => grid.CurrentCell = grid.Rows[0].Cells[0];
                // The delete confirmation is answered with the given result.
                Action<DialogResult> delete = answer => TestUi.Answering(answer, () => TestUi.Call(form, "btDelete_Click", null, EventArgs.Empty));

                // A name of only a space is refused with one message.
                List<string> msgs = TestUi.Answering(DialogResult.OK, () => save(" ", "X"));
                Assert.Equal(new List<string> { "保存失败：货架名不能为空！" }, msgs);

                // After a save no row remains selected. The cache resolves the new code at once.
                save("一号架", "A1");
                Assert.Empty(grid.SelectedRows);
                Assert.Equal(1, grid.Rows.Count);
                Assert.Equal("货架名称", grid.Columns["Name"].HeaderText);
                Assert.Equal("一号架", ShelfCache.getInstance().LoadShelfNameByCodeNullable("A1"));

                select();
                // Saving the same code after selecting the row renames the shelf in place: one row
                // remains and the cache shows the new name.
                save("甲架", "A1");
                Assert.Equal(1, grid.Rows.Count);
                Assert.Equal("甲架", ShelfCache.getInstance().LoadShelfNameByCodeNullable("A1"));

                select();
                // No keeps the shelf. Yes removes it from the grid, the cache, and the table.
                delete(DialogResult.No);
                Assert.Equal(1, grid.Rows.Count);
                delete(DialogResult.Yes);
                Assert.Equal(0, grid.Rows.Count);
            }
            Assert.Null(ShelfCache.getInstance().LoadShelfNameByCodeNullable("A1"));
            Assert.Equal(0, ShelfDAO.SearchAll().Rows.Count);
        }
    }
}
