/*
 * Adds or edits one local receiver. A positive preID whose record loads puts the form in edit
 * mode; otherwise it saves a new record. Save rejects an empty name and any other record with the
 * same name and phone, builds a fresh LocalPersonDAO from the fields, and inserts or updates it.
 * It then moves that receiver's parcels to the chosen group and refreshes the cache entry.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using VelbeTia.DAO;

namespace VelbeTia
{
    /// <summary>
    /// 本地收货人信息：未设置preID为添加，设置为修改
    /// </summary>
    public partial class FormLocalPersonInfo : Form
    {
        public long preID = 0;
        private LocalPerson prePerson = null;

        public FormLocalPersonInfo()
        {
            InitializeComponent();
        }

        private void FormLocalPersonInfo_Load(object sender, EventArgs e)
        {
            // Empty group names are left out of the list.
            cbGroup.Items.AddRange(LocalPersonDAO.PersonGroups.Where(g => g != "").ToArray());
            this.Text = "添加收货人";
            // The add title is set first, so a missing or unloadable record falls back to add
            // mode.
            if (preID <= 0) return;

            prePerson = LocalPersonDAO.loadByPersonID(preID);
            if (prePerson == null) return;
            this.Text = "修改收货人信息";
            txtPersonName.Text = prePerson.PersonName;
            txtPhone.Text = prePerson.Phone;
            cbGroup.Text = prePerson.Group;
            txtQQ.Text = prePerson.QQ;
            txtWang.Text = prePerson.Wang;
            txtCompany.Text = prePerson.Company;
            txtAddress.Text = prePerson.Address;
            txtRemark.Text = prePerson.Remark;
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            string name = txtPersonName.Text.Trim();
            string phone = txtPhone.Text.Trim();
            if (name == "")
            {
                MessageBox.Show("收货人姓名不能为空！");
                txtPersonName.Focus();
                return;
            }
            LocalPerson exist = LocalPersonDAO.PersonNameAndPhoneExist(name, phone);
            // A match counts as a conflict only if it is a different record; editing a receiver
            // without changing name or phone finds itself and passes.
            if (exist != null && (prePerson == null || exist.PersonID != prePerson.PersonID))
            {
                MessageBox.Show(string.Format("收货人（{0}-{1}）已经存在！不能存在两条收货人和电话一样的记录！", name, phone));
                return;
            }

            LocalPersonDAO person = new LocalPersonDAO();
            person.PersonName = name;
            person.Phone = phone;
            person.PYinCode = null;//按姓名生成简码
            person.Group = cbGroup.Text.Trim();
            person.QQ = txtQQ.Text.Trim();
            person.Wang = txtWang.Text.Trim();
            person.Company = txtCompany.Text.Trim();
            person.Address = txtAddress.Text.Trim();
            person.Remark = txtRemark.Text.Trim();

            int num;
            // The fresh object carries no stored values, so on edit PersonID, UserID, CompanyID,
            // CountReceive and RecentTime are copied from the loaded record to keep them through
            // Update.
            if (prePerson != null)
            {
                person.PersonID = prePerson.PersonID;
                person.UserID = prePerson.UserID;
                person.CompanyID = prePerson.CompanyID;
                person.CountReceive = prePerson.CountReceive;
                person.RecentTime = prePerson.RecentTime;
                num = person.Update();
            }
            else
                num = person.Insert();
            if (num <= 0)
            {
                MessageBox.Show("保存失败！");
                return;
            }

            //该收货人的包裹改到同一分组
            LocalPersonDAO.Change2Group(person.Group, name, phone);
            // Reached only after a successful save, so the cache is not updated with a record that
            // failed to store.
            LocalPersonCache.getInstance().updateCache(person);
            // Setting DialogResult on a modally shown form closes it, so no Close call is needed.
            this.DialogResult = DialogResult.OK;
        }
    }
}
