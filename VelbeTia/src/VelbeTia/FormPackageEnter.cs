/*
 * Records received packages one at a time and shows a pickup code for each. Typing a phone number
 * or receiver name searches LocalPersonCache and lists the matches in the floating lbxSuggest box.
 * Picking a match fills both fields with isFilling set, so those programmatic text changes do not
 * reopen the list. Enter moves through the fields, and Enter on the remark runs enterPackage.
 * enterPackage validates the input, registers the person, inserts the Package and updates the
 * caches. It then prints a label and sends an SMS if configured, and resets the fields for the
 * next package. The lists are reloaded every time the form becomes visible.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using VelbeTia.DAO;

namespace VelbeTia
{
    /// <summary>
    /// 代收包裹入仓：逐个录入收到的包裹，生成取件码
    /// </summary>
    public partial class FormPackageEnter : Form
    {
        /// <summary>
        /// 收货人候选列表（姓名$电话）
        /// </summary>
        private List<string> lstSuggest = new List<string>();
        /// <summary>
        /// 程序填写收货人、电话时不弹候选列表
        /// </summary>
        private bool isFilling = false;

        public FormPackageEnter()
        {
            InitializeComponent();
            // initLists runs here and again whenever the form is shown, so lists changed elsewhere
            // are picked up.
            initLists();
        }

        /// <summary>
        /// 载入物流公司、货架、常用备注，预设默认公司与代收费
        /// </summary>
        private void initLists()
        {
            // Clearing before AddRange keeps repeated calls from duplicating items.
            this.cbExpressCompany.Items.Clear();
            this.cbExpressCompany.Items.AddRange(VALVOZOConst.ExpressCompanys);
            // Setting Text instead of SelectedItem shows the default company even if it is not
            // among the items.
            this.cbExpressCompany.Text = VALVOZOConst.Package_DefaultCompany;
            this.cbShelf.Items.Clear();
            this.cbShelf.Items.AddRange(ShelfCache.getInstance().LoadShelfNames());
            this.cbRemark.Items.Clear();
            this.cbRemark.Items.AddRange(VALVOZOConst.RemarksUssally);
            this.txtFee.Text = VALVOZOConst.Package_DefaultFee.ToString();
        }

        private void FormPackageEnter_VisibleChanged(object sender, EventArgs e)
        {
            // VisibleChanged also fires on hide, and there is nothing to reload then.
            if (!this.Visible) return;
            initLists();
            this.txtExpressNO.Focus();
        }

        private void FormPackageEnter_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Escape) return;
            // With KeyPreview on, the form sees Escape first. The first Escape closes an open
            // suggestion list, and the next one closes the form.
            if (this.lbxSuggest.Visible)
                this.lbxSuggest.Visible = false;
            else
                this.Close();
        }

        //回车到下一项；电话、收货人处按↓进入候选列表
        private void field_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.lbxSuggest.Visible = false;
                // Moves forward within panel1 in tab order without wrapping. For example, from
                // txtExpressNO (TabIndex 1) focus moves to txtPhone (2).
                this.panel1.SelectNextControl((Control)sender, true, true, false, false);
                e.SuppressKeyPress = true;
            }
            else if (e.KeyCode == Keys.Down && this.lbxSuggest.Visible && (sender == this.txtPhone || sender == this.txtReceiver))
            {
                this.lbxSuggest.Focus();
                // Index 0 always exists here, because showSuggest makes the list visible only when
                // it has at least one entry.
                this.lbxSuggest.SelectedIndex = 0;
                e.Handled = true;
            }
        }

        //备注是最后一项，回车即入仓
        private void cbRemark_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                // Calls the button handler so remark Enter gets the same exception handling as a
                // click.
                btEnter_Click(sender, e);
            }
        }

        private void txtPhone_TextChanged(object sender, EventArgs e)
        {
            //收货人已有包裹在架上，建议放同一货架
            string sShelf;
            // This runs before the isFilling check, so choosing a person from the list still fills
            // in that person's shelf.
            if (PersonShelfCache.getInstance().Contain(this.txtPhone.Text.Trim(), out sShelf))
            {
                this.cbShelf.Text = sShelf;
                this.tsslMessage.Text = string.Format("该收货人尚有未取包裹在货架【{0}】", sShelf);
            }
            if (isFilling) return;
            // Unlike the receiver field, an empty phone is still passed to searchByPhone.
            showSuggest(this.txtPhone, LocalPersonCache.getInstance().searchByPhone(this.txtPhone.Text.Trim()));
        }

        private void txtReceiver_TextChanged(object sender, EventArgs e)
        {
            if (isFilling) return;
            string sKey = this.txtReceiver.Text.Trim();
            // An empty name gives an empty list, which hides the suggestions.
            showSuggest(this.txtReceiver, sKey.Length == 0 ? new List<string>() : LocalPersonCache.getInstance().searchByReceiver(sKey));
        }

        /// <summary>
        /// 在录入框下方列出候选收货人，无候选则隐藏
        /// </summary>
        private void showSuggest(Control field, List<string> lst)
        {
            // lstSuggest is replaced whole so that its indices match the rows of lbxSuggest in
            // pickPerson.
            lstSuggest = lst;
            this.lbxSuggest.Items.Clear();
            foreach (string item in lst)
                this.lbxSuggest.Items.Add(item.Replace("$", "  "));
            // The field's position is relative to panel1, so panel1's offset is added to get form
            // coordinates for the form-level list, placed just under the field's bottom edge.
            this.lbxSuggest.Location = new Point(this.panel1.Left + field.Left, this.panel1.Top + field.Bottom);
            this.lbxSuggest.Visible = lst.Count > 0;
            // The list is a form-level control and must sit above panel1 and listBox1 to be seen.
            this.lbxSuggest.BringToFront();
        }

        private void lbxSuggest_MouseClick(object sender, MouseEventArgs e)
        {
            pickPerson(this.lbxSuggest.SelectedIndex);
        }

        private void lbxSuggest_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                pickPerson(this.lbxSuggest.SelectedIndex);
            }
        }

        /// <summary>
        /// 选中候选收货人：填姓名与电话
        /// </summary>
        private void pickPerson(int index)
        {
            // Guards against SelectedIndex being -1, for example after a click on an empty area of
            // the list.
            if (index < 0 || index >= lstSuggest.Count) return;
            string[] arr = lstSuggest[index].Split('$');
            isFilling = true;
            this.txtReceiver.Text = arr[0];
            // An entry without "$" leaves the phone empty.
            this.txtPhone.Text = arr.Length > 1 ? arr[1] : string.Empty;
            isFilling = false;
            this.lbxSuggest.Visible = false;
            this.cbShelf.Focus();
        }

        private void btEnter_Click(object sender, EventArgs e)
        {
            try
            {
                enterPackage();
            }
            catch (Exception ex)
            {
                // Any failure keeps the typed fields so the operator can retry.
                MessageBox.Show(this, "入仓失败：" + ex.Message, "提示");
            }
        }

        private void enterPackage()
        {
            string sExpressNO = this.txtExpressNO.Text.Trim();
            if (sExpressNO.Length == 0)
            {
                MessageBox.Show(this, "请输入物流单号！", "提示");
                this.txtExpressNO.Focus();
                return;
            }
            // Duplicate check is scoped to the logged-in user.
            if (PackageDAO.ExpressNOExisted(sExpressNO, VALVOZOConst.LoginUser))
            {
                MessageBox.Show(this, string.Format("单号{0}已经入仓，不能重复入仓！", sExpressNO), "提示");
                this.txtExpressNO.Focus();
                this.txtExpressNO.SelectAll();
                return;
            }
            decimal fee;
            if (!decimal.TryParse(this.txtFee.Text.Trim(), out fee))
            {
                MessageBox.Show(this, "代收费请输入数字！", "提示");
                this.txtFee.Focus();
                return;
            }
            // Confirms only when the fee is strictly above the maximum. With a maximum of 50, a
            // fee of 80 asks and a fee of 50 does not; answering No returns focus to the fee.
            if (fee > VALVOZOConst.Package_MaxFee && MessageBox.Show(this, string.Format("代收费{0}元超过了{1}元，确定入仓吗？", fee, VALVOZOConst.Package_MaxFee),
                "代收费确认", MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                this.txtFee.Focus();
                return;
            }

            string sReceiver = this.txtReceiver.Text.Trim();
            string sPhone = this.txtPhone.Text.Trim();
            string sShelf = this.cbShelf.Text.Trim();
            string sGroup;
            //新收货人自动登记到本地收货人
            LocalPersonDAO.EnterPerson(sReceiver, sPhone, out sGroup);

            Package package = new Package();
            package.ExpressCompany = this.cbExpressCompany.Text.Trim();
            package.ExpressNO = sExpressNO;
            package.Receiver = sReceiver;
            package.Phone = sPhone;
            package.Shelf = sShelf;
            package.FeeSum = fee.ToString();
            package.Remark = this.cbRemark.Text.Trim();
            package.State = (int)Package.ExpressState.NoSigned;
            package.EnterDate = DateTime.Now.ToString(VALVOZOConst.DataTimeFormat);
            package.Operator = VALVOZOConst.LoginUser.UserName;
            package.UserID = VALVOZOConst.LoginUser.UserID;
            package.CompanyID = VALVOZOConst.LoginUser.CompanyID;
            package.PersonGroup = sGroup;
            //取件码按取件码规则在 Insert 中生成
            if (package.Insert() != 1)
            {
                this.listBox1.Items.Insert(0, "入仓失败-单号" + sExpressNO);
                return;
            }
            LocalPersonDAO.UpdateRecentInfo(sReceiver, sPhone);
            // Remembering phone→shelf lets txtPhone_TextChanged suggest the same shelf for this
            // person's next package.
            PersonShelfCache.getInstance().insertDict(sPhone, sShelf);
            VALVOZOConst.MsgPackageNeedRefresh = true;
            this.listBox1.Items.Insert(0, string.Format("入仓成功-单号{0}，取件码【{1}】，{2} {3} {4}", sExpressNO, package.FetchCode, sReceiver, sPhone, sShelf));
            this.tsslMessage.Text = string.Format("单号{0}入仓成功，取件码：{1}", sExpressNO, package.FetchCode);

            // Printing and SMS run after the insert; their failures are only logged and do not
            // undo the entry.
            if (VALVOZOConst.IsPrintBiaoQian)
                printBiaoQian(package);
            UserConfig cfg;
            if (VALVOZOConst.DictUserConfig.TryGetValue(UserConfig.CODE_ENTER_MESSAGEAFTERENTER, out cfg) && cfg.OnOff == 1)
            {
                string sMsg;
                bool ok = SendSMS.SendSMSOnlyOne(sExpressNO, sPhone, package.FetchCode, out sMsg);
                this.listBox1.Items.Insert(0, string.Format("{0}-单号{1}：{2}", ok ? "短信已发送" : "短信发送失败", sExpressNO, sMsg));
            }

            // isFilling keeps the clears from popping suggestions. The company and shelf are kept
            // for the next package, and the fee returns to its default.
            isFilling = true;
            this.txtExpressNO.Clear();
            this.txtPhone.Clear();
            this.txtReceiver.Clear();
            this.cbRemark.Text = string.Empty;
            isFilling = false;
            this.txtFee.Text = VALVOZOConst.Package_DefaultFee.ToString();
            this.lbxSuggest.Visible = false;
            this.txtExpressNO.Focus();
        }

        /// <summary>
        /// 打印入仓包裹的标签
        /// </summary>
        private void printBiaoQian(Package package)
        {
            // Fills a one-row data table on the shared label printer from FormMain, then loads the
            // template and prints.
            FormBiaoQianPrint printer = FormMain.FMBiaoQianPrint;
            DataTable dt = printer.getDataSourceTable("package");
            DataRow dr = dt.NewRow();
            dr[Package.F_FETCHCODE] = package.FetchCode;
            dr[Package.F_RECEIVER] = package.Receiver;
            dr[Package.F_PHONE] = package.Phone;
            dr[Package.F_SHELF] = package.Shelf;
            dr[Package.F_EXPRESSNO] = package.ExpressNO;
            dr[Package.F_EXPRESSCOMPANY] = package.ExpressCompany;
            dr[Package.F_ENTERDATE] = package.EnterDate;
            dt.Rows.Add(dr);
            printer.initTemplate(VALVOZOConst.AppRootPath + VALVOZOConst.TemplateFile, "DrabeVexLB20001");
            printer.SetOutterDataSource(dt);
            string sMsg;
            // A print failure is logged in the list instead of being thrown.
            if (!printer.PrintLabels(out sMsg))
                this.listBox1.Items.Insert(0, string.Format("标签未打印-单号{0}：{1}", package.ExpressNO, sMsg));
        }
    }
}
