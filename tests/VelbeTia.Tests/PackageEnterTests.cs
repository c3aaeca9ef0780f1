/*
 * Drives FormPackageEnter and FormBiaoQianPrint through TestUi, which sets controls, calls private
 * handlers by name, answers message boxes and returns their texts. Entry tests reset the database
 * and then check the saved Package, the receiver record, the form's log list and the shared
 * VALVOZOConst state. Tests that change a global switch restore it in a finally block so later
 * tests are not affected.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RenvaNo.VALVOZOHelper;
using VelbeTia.DAO;
using Xunit;

namespace VelbeTia.Tests
{
    public class PackageEnterTests
    {
        /// <summary>
        /// 在入仓窗体填好各项后点【入仓】，弹窗以 answer 应答，返回弹窗文字
        /// </summary>
        private static List<string> Enter(FormPackageEnter form, string no, string phone = "13800138000", string receiver = "王小明",
            string shelf = "一号架", string fee = null, DialogResult answer = DialogResult.OK)
        {
            TestUi.Get<TextBox>(form, "txtExpressNO").Text = no;
            TestUi.Get<TextBox>(form, "txtPhone").Text = phone;
            TestUi.Get<TextBox>(form, "txtReceiver").Text = receiver;
            TestUi.Get<ComboBox>(form, "cbShelf").Text = shelf;
            // The fee box is set only when a fee is given, so the form's default stays otherwise.
            if (fee != null) TestUi.Get<TextBox>(form, "txtFee").Text = fee;
            // An empty returned list means the entry went through without any message box.
            return TestUi.Answering(answer, () => TestUi.Call(form, "btEnter_Click", null, EventArgs.Empty));
        }

        private static int PackageCount()
        {
            return PackageDAO.CountAll(VALVOZOConst.LoginUser);
        }

        [Fact]
        public void EnterSavesParcelWithFetchCodeAndRegistersReceiverWithRecentTime()
        {
            TestDb.Reset();
            // The today-order rule makes the first code day+"001", for example "07001" on day 7.
            VALVOZOConst.FetchCodeRule = UserConfig.FETCHCODERULE_TODAYORDER;
            // Cleared first, so the later true proves this entry set it.
            VALVOZOConst.MsgPackageNeedRefresh = false;
            using (FormPackageEnter form = new FormPackageEnter())
            {
                Assert.Empty(Enter(form, "ZT1001"));

                string code = DateTime.Now.Day.ToString("00") + "001";
                Package pkg = PackageDAO.SelectByExpressNO("ZT1001", VALVOZOConst.LoginUser);
                Assert.Equal(code, pkg.FetchCode);
                // With no fee typed, FeeSum is "0".
                Assert.Equal(new[] { "王小明", "13800138000", "一号架", "站长", "0" }, new[] { pkg.Receiver, pkg.Phone, pkg.Shelf, pkg.Operator, pkg.FeeSum });
                Assert.Equal((int)Package.ExpressState.NoSigned, pkg.State);
                Assert.StartsWith("入仓成功-单号ZT1001，取件码【" + code + "】", (string)TestUi.Get<ListBox>(form, "listBox1").Items[0]);
                Assert.True(VALVOZOConst.MsgPackageNeedRefresh);

                LocalPerson person = LocalPersonDAO.loadByPersonNameAndPhone("王小明", "13800138000");
                Assert.Equal("1", person.CountReceive);
                Assert.NotEqual("", person.RecentTime);
                // The number box is emptied, ready for the next scan.
                Assert.Equal("", TestUi.Get<TextBox>(form, "txtExpressNO").Text);
            }
        }

        [Fact]
        public void KnownReceiverIsOfferedByPhoneAndNameAndBringsGroupAndShelf()
        {
            TestDb.Reset();
            new LocalPersonDAO { PersonName = "李雷", Phone = "13912345678", Group = "VIP" }.Insert();
            LocalPersonCache.getInstance().reloadCache();
            TestDb.Enter("YT0001", "13912345678", "三号架");
            // The receiver with group VIP and an earlier parcel on 三号架 for that phone are put into
            // their caches, so the form can offer both.
            PersonShelfCache.reloadCache();
            using (FormPackageEnter form = new FormPackageEnter())
            {
                ListBox suggest = TestUi.Get<ListBox>(form, "lbxSuggest");
                TextBox phone = TestUi.Get<TextBox>(form, "txtPhone");
                phone.Text = "567";
                Assert.Empty(suggest.Items);
                // Three trailing digits give no suggestion and four do. An item reads "name
                // phone", with two spaces.
                phone.Text = "5678";
                Assert.Equal(new[] { "李雷  13912345678" }, suggest.Items.Cast<string>());
                phone.Text = "";
                TestUi.Get<TextBox>(form, "txtReceiver").Text = "李";
                Assert.Equal(new[] { "李雷  13912345678" }, suggest.Items.Cast<string>());

                // Picking item 0 fills the phone, the name and the receiver's last shelf, and
                // hides the list.
                TestUi.Call(form, "pickPerson", 0);
                Assert.Equal("13912345678", phone.Text);
                Assert.Equal("李雷", TestUi.Get<TextBox>(form, "txtReceiver").Text);
                Assert.Equal("三号架", TestUi.Get<ComboBox>(form, "cbShelf").Text);
                Assert.False(suggest.Visible);

                TestUi.Get<TextBox>(form, "txtExpressNO").Text = "ZT2001";
                Assert.Empty(TestUi.Answering(DialogResult.OK, () => TestUi.Call(form, "btEnter_Click", null, EventArgs.Empty)));
            }
            Package pkg = PackageDAO.SelectByExpressNO("ZT2001", VALVOZOConst.LoginUser);
            // The receiver's group is carried onto the package as PersonGroup.
            Assert.Equal(new[] { "李雷", "三号架", "VIP" }, new[] { pkg.Receiver, pkg.Shelf, pkg.PersonGroup });
        }

        [Fact]
        public void ArrivalSmsGoesThroughSiteWhenSwitchedOn()
        {
            TestDb.Reset();
            VALVOZOConst.WebSite = "www.parcelnotify.example";
            string outbox = Environment.GetEnvironmentVariable("VELBETIA_SITE_OUTBOX");
            // Lines already in the outbox are counted so that only the line written by this entry
            // is read.
            int before = File.Exists(outbox) ? File.ReadAllLines(outbox).Length : 0;
            // The switch is set through DictUserConfig and removed in finally so that other tests
            // send no SMS.
            VALVOZOConst.DictUserConfig[UserConfig.CODE_ENTER_MESSAGEAFTERENTER] = new UserConfig { Code = UserConfig.CODE_ENTER_MESSAGEAFTERENTER, OnOff = 1 };
            try
            {
                using (FormPackageEnter form = new FormPackageEnter())
                {
                    Assert.Empty(Enter(form, "ZT6000012345", "13912345678"));
                    Assert.StartsWith("短信已发送-单号ZT6000012345", (string)TestUi.Get<ListBox>(form, "listBox1").Items[0]);
                }
            }
            finally
            {
                VALVOZOConst.DictUserConfig.Remove(UserConfig.CODE_ENTER_MESSAGEAFTERENTER);
            }
            Package pkg = PackageDAO.SelectByExpressNO("ZT6000012345", VALVOZOConst.LoginUser);
            // CloudSite writes tab-separated time, customer, handset, SMSType, Num, Code and
            // content, so [2] is the phone and [5] must equal the fetch code.
            string[] line = File.ReadAllLines(outbox).Skip(before).Single().Split('\t');
            Assert.Equal(new[] { "13912345678", pkg.FetchCode }, new[] { line[2], line[5] });
            Assert.Equal(1, pkg.Messaged);
        }

        [Fact]
        public void DuplicateAndEmptyNumbersAreRefused()
        {
            TestDb.Reset();
            TestDb.Enter("ZT3001");
            using (FormPackageEnter form = new FormPackageEnter())
            {
                Assert.Equal("单号ZT3001已经入仓，不能重复入仓！", Assert.Single(Enter(form, "ZT3001")));
                // A number of only spaces counts as empty.
                Assert.Equal("请输入物流单号！", Assert.Single(Enter(form, "  ")));
            }
            // Only the parcel entered by TestDb exists, so neither refused entry saved anything.
            Assert.Equal(1, PackageCount());
        }

        [Fact]
        public void FeeAboveMaximumIsSavedOnlyAfterConfirmation()
        {
            TestDb.Reset();
            VALVOZOConst.Package_MaxFee = 300;
            using (FormPackageEnter form = new FormPackageEnter())
            {
                // 500 exceeds the 300 maximum. Answering No saves nothing, and the same entry
                // answered Yes saves the fee.
                Assert.Contains("超过了300元", Assert.Single(Enter(form, "ZT4001", fee: "500", answer: DialogResult.No)));
                Assert.Equal(0, PackageCount());
                Enter(form, "ZT4001", fee: "500", answer: DialogResult.Yes);
                Assert.Equal("500", PackageDAO.SelectByExpressNO("ZT4001", VALVOZOConst.LoginUser).FeeSum);
                // A fee that is not a number is refused, which is why the count stays at 1.
                Assert.Equal("代收费请输入数字！", Assert.Single(Enter(form, "ZT4002", fee: "五元")));
            }
            Assert.Equal(1, PackageCount());
        }

        [Fact]
        public void LabelFollowsTemplateFileWrittenWithDefaultLayoutWhenMissing()
        {
            string path = Path.Combine(Path.GetTempPath(), "velbetia-biaoqian-test.xml");
            // The file is deleted so that initTemplate has to write the default layout.
            File.Delete(path);
            using (FormBiaoQianPrint form = new FormBiaoQianPrint())
            {
                DataTable dt = form.getDataSourceTable("package");
                DataRow row = dt.NewRow();
                row["FetchCode"] = "A00188";
                row["Receiver"] = "王小明";
                row["Phone"] = "138****0000";
                dt.Rows.Add(row);
                form.initTemplate(path, "DrabeVexLB20001");
                form.SetOutterDataSource(dt);

                // The default layout lists these fields in this order, and empty fields still show
                // their label.
                Assert.Equal(new[] { "取件码：A00188", "收货人：王小明", "收货电话：138****0000", "货架：", "物流公司：", "物流单号：", "入仓时间：" }, form.LabelLines(row));
                Assert.Single(TestUi.Get<FlowLayoutPanel>(form, "flowLayoutPanel1").Controls);

                // The Fields key lists field names in print order, and initTemplate rereads it.
                new IniXmlHelper(path).IniWrite("DrabeVexLB20001", "Fields", "Receiver,FetchCode");
                form.initTemplate(path, "DrabeVexLB20001");
                Assert.Equal(new[] { "收货人：王小明", "取件码：A00188" }, form.LabelLines(row));
            }
        }

        [Fact]
        public void WithoutPrinterLabelAfterEnterAndPrintButtonSaySo()
        {
            TestDb.Reset();
            VALVOZOConst.IsPrintBiaoQian = true;
            try
            {
                using (FormPackageEnter form = new FormPackageEnter())
                {
                    Assert.Empty(Enter(form, "ZT5001"));
                    // With no printer installed the entry still succeeds with no popup, and the
                    // log reports that the label was not printed.
                    Assert.Equal("标签未打印-单号ZT5001：没有安装打印机，无法打印标签！", TestUi.Get<ListBox>(form, "listBox1").Items[0]);
                }
            }
            finally
            {
                VALVOZOConst.IsPrintBiaoQian = false;
            }
            using (FormBiaoQianPrint form = new FormBiaoQianPrint())
            {
                // The print button shows the same reason as a message box.
                Assert.Equal(new[] { "没有安装打印机，无法打印标签！" },
                    TestUi.Answering(DialogResult.OK, () => TestUi.Call(form, "btPrint_Click", null, EventArgs.Empty)));
            }
        }
    }
}
