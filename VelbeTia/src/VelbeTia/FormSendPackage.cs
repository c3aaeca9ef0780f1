/*
 * Records a package sent out: the load handler fills the carrier list, and the buttons read the
 * receiver, sender and parcel boxes into a SendPackage through buildPackage to save it or to copy
 * a formatted address. Saving needs a receiver and a tracking number, parses the fee, adds the
 * operator and the time, and refreshes any open query form only after a successful save. The
 * receiver picker writes back into the same boxes, and clearing empties the entry fields of all
 * three groups.
 */
using System;
using System.Windows.Forms;
using RenvaNo.VALVOZOHelper;
using VelbeTia.DAO;

namespace VelbeTia
{
    public partial class FormSendPackage : Form
    {
        public FormSendPackage()
        {
            InitializeComponent();
        }

        private void FormSendPackage_Load(object sender, EventArgs e)
        {
            //物流公司：用过的在前，再加本单位支持的
            cbExpress.Items.AddRange(SendPackageDAO.LoadExpressCompany());
            // Names from ExpressCompanys are added only when they are not listed yet, so a carrier
            // in both lists appears once, at its position from LoadExpressCompany.
            foreach (string name in VALVOZOConst.ExpressCompanys)
            {
                if (!cbExpress.Items.Contains(name)) cbExpress.Items.Add(name);
            }
        }

        /// <summary>
        /// 界面填写的内容组成代寄包裹
        /// </summary>
        private SendPackage buildPackage()
        {
            SendPackage pkg = new SendPackage();
            pkg.Sender = txtSender.Text.Trim();
            pkg.SenderPhone = txtSenderPhone.Text.Trim();
            pkg.SenderAddress = txtSenderAddress.Text.Trim();
            pkg.Receiver = txtReceiver.Text.Trim();
            pkg.Phone = txtPhone.Text.Trim();
            pkg.Province = txtProvince.Text.Trim();
            pkg.City = txtCity.Text.Trim();
            pkg.Town = txtTown.Text.Trim();
            pkg.Address = txtAddress.Text.Trim();
            pkg.Company = txtCompany.Text.Trim();
            pkg.Express = cbExpress.Text.Trim();
            pkg.ExpressNO = txtExpressNO.Text.Trim();
            pkg.Goods = txtGoods.Text.Trim();
            pkg.Weight = txtWeight.Text.Trim();
            // InsureValue is set only when the box has non-blank text; otherwise it keeps the
            // SendPackage default.
            if (txtInsureValue.Text.Trim().Length > 0) pkg.InsureValue = txtInsureValue.Text.Trim();
            pkg.Remark = txtRemark.Text.Trim();
            return pkg;
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            if (txtReceiver.Text.Trim().Length == 0 || txtExpressNO.Text.Trim().Length == 0)
            {
                MessageBox.Show("收件人和物流单号不能为空！", "保存");
                return;
            }
            // A blank fee stays 0, while "12.5" becomes 12.5 for both FeeExpress and FeeTotal;
            // text such as "12元" fails TryParse and stops the save with focus on the fee box.
            float fee = 0;
            if (txtFeeExpress.Text.Trim().Length > 0 && !float.TryParse(txtFeeExpress.Text.Trim(), out fee))
            {
                MessageBox.Show("运费请输入数字！", "保存");
                txtFeeExpress.Focus();
                return;
            }

            SendPackage pkg = buildPackage();
            pkg.FeeExpress = fee;
            pkg.FeeTotal = fee;
            pkg.Operator = VALVOZOConst.LoginUser.UserName;
            pkg.SendTime = DateTime.Now.ToString(VALVOZOConst.DataTimeFormat);

            string sMsg;
            try
            {
                // A false return carries its reason in sMsg, and an exception is shown separately;
                // either path returns before the refresh and the success message.
                if (!SendPackageDAO.Save(pkg, out sMsg))
                {
                    MessageBox.Show(sMsg, "保存失败");
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("保存失败：" + ex.Message, "保存失败");
                return;
            }
            FormSendPKGQuery.RefreshOpened();
            MessageBox.Show(string.Format("代寄包裹保存成功！（单号：{0}）", pkg.ExpressNO), "保存");
        }

        private void btSelectPerson_Click(object sender, EventArgs e)
        {
            //SelectPerson 不为空时，收件人窗体双击即选中并关闭
            LocalPerson none = new LocalPerson();
            // A new LocalPerson is passed in as a marker: if SelectPerson is still that same
            // instance, or null, after the dialog closes, nothing was chosen and no box changes.
            FormLocalPersonQuery frm = new FormLocalPersonQuery();
            frm.SelectPerson = none;
            using (frm) frm.ShowDialog();

            LocalPerson person = frm.SelectPerson;
            if (person == null || person == none) return;

            // Only name, phone, company and address are filled; province, city and town keep what
            // they held.
            txtReceiver.Text = person.PersonName;
            txtPhone.Text = person.Phone;
            txtCompany.Text = person.Company;
            txtAddress.Text = person.Address;
        }

        private void btCopyAddress_Click(object sender, EventArgs e)
        {
            // The text is built from the current, unsaved box contents.
            string sAddress = buildPackage().CopyAddress2KdMan();
            Clipboard.SetText(sAddress);
            MessageBox.Show("已复制到剪切板：\n" + sAddress, "复制地址");
        }

        private void btAddressFormat_Click(object sender, EventArgs e)
        {
            SendPackage pkg = new SendPackage();
            string sFormat = FormInputBox.ShowInputBox("地址格式", "可用：{收货人}{电话}{省}{市县}{区镇}{地址}{公司}{物品}{重量}", pkg.getFormatKDMan());
            // A cancelled or empty entry keeps the stored format.
            if (string.IsNullOrEmpty(sFormat)) return;

            if (pkg.setFormatKDMan(sFormat))
                SendPackage.User_KDAddress_Format = null; //下次复制时读取新格式
            else
                MessageBox.Show("地址格式保存失败！", "地址格式");
        }

        private void btClear_Click(object sender, EventArgs e)
        {
            // Only controls directly inside the group boxes are reached; labels are skipped and
            // the buttons, which sit outside the groups, are untouched.
            foreach (Control group in new Control[] { groupBox1, groupBox2, groupBox3 })
            {
                foreach (Control ctl in group.Controls)
                {
                    if (ctl is TextBox || ctl is ComboBox) ctl.Text = "";
                }
            }
            txtReceiver.Focus();
        }
    }
}
