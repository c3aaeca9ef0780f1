/*
 * Adds or edits one employee in a dialog. When preID is positive and the record loads, the fields
 * are filled from it and saved back onto that same object; otherwise a new Employee is built. Load
 * fills the choice lists before anything is selected. The role change handler rebuilds the
 * employee number only while no record is loaded. Save checks the name, copies the fields and
 * passes the object to EmployeeDAO.Update in both cases, closing with OK only when it reports at
 * least one row.
 */
using System;
using System.Windows.Forms;
using RenvaNo.VALVOZOHelper;
using VelbeTia.DAO;

namespace VelbeTia
{
    /// <summary>
    /// 操作员工信息：未设置 preID 时新增，设置时修改
    /// </summary>
    public partial class FormEmployInfo : Form
    {
        /// <summary>
        /// Set by the caller before the form is shown; Load reads it once, so changing it later has
        /// no effect.
        /// </summary>
        public long preID = 0;
        /// <summary>
        /// Null means add mode; both the role handler and the duplicate name check in save branch
        /// on it.
        /// </summary>
        private Employee employ = null;

        public FormEmployInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化下拉列表，修改时载入员工信息
        /// </summary>
        private void FormEmployInfo_Load(object sender, EventArgs e)
        {
            cbRole.Items.AddRange(EmployeeDAO.UserRoles().ToArray());
            cbDepartment.Items.AddRange(EmployeeDAO.PersonGroups.ToArray());
            cbSexy.Items.AddRange(new object[] { "男", "女", "未知" });
            cbSexy.Text = "未知";

            if (preID > 0)
                employ = EmployeeDAO.loadByPersonID(preID);
            if (employ == null)
            {
                this.Text = "添加员工";
                // A number is produced only if the role list holds this entry, because the combo
                // selects an item and raises its change event only on an exact text match.
                cbRole.Text = "检录员";//同时生成工号
                return;
            }

            this.Text = "修改员工信息";
            txtName.Text = employ.Name;
            txtPhone.Text = employ.Phone;
            txtEmployNO.Text = employ.EmployNO;
            // employ is already assigned here, so any SelectedIndexChanged this raises leaves the
            // stored employee number untouched.
            cbRole.Text = employ.Role;
            cbDepartment.Text = employ.Department;
            cbSexy.Text = Employee.TranslateSex2String(employ.Sexy.ToString());
            txtIdent.Text = employ.Ident;
            txtAddress.Text = employ.Address;
            txtRemark.Text = employ.Remark;
        }

        /// <summary>
        /// 新增员工时按角色生成工号
        /// </summary>
        private void cbRole_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (employ == null)
                txtEmployNO.Text = EmployeeDAO.BuildEmployNO(cbRole.Text);
        }

        /// <summary>
        /// 保存
        /// </summary>
        private void btSave_Click(object sender, EventArgs e)
        {
            string name = txtName.Text.Trim();
            if (name == "")
            {
                MessageBox.Show("员工姓名不能为空！");
                txtName.Focus();
                return;
            }
            // The uniqueness query is skipped when editing without renaming, so a record is not
            // rejected as a duplicate of itself.
            if ((employ == null || employ.Name != name) && EmployeeDAO.EmployNameExist(name))
            {
                MessageBox.Show(string.Format("员工（{0}）已经存在！不能存在同名的员工记录！", name));
                return;
            }

            Employee emp = employ ?? new Employee();
            emp.Name = name;
            emp.Phone = txtPhone.Text.Trim();
            emp.EmployNO = txtEmployNO.Text.Trim();
            emp.Role = cbRole.Text;
            emp.Department = cbDepartment.Text.Trim();
            // The label goes through the same helper used at load and the result is parsed as an
            // integer, so int.Parse throws unless the helper returns digits for the chosen label.
            emp.Sexy = int.Parse(Employee.TranslateSex2String(cbSexy.Text));
            emp.Ident = txtIdent.Text.Trim();
            emp.Address = txtAddress.Text.Trim();
            emp.Remark = txtRemark.Text.Trim();
            if (txtPassword.Text != "")//修改时留空则密码不变
                emp.Password = EncriptHelper.MD5(txtPassword.Text, "UTF-8");

            string sMsg;
            // New and edited employees both go through Update; a count of zero or less counts as
            // failure and sMsg is shown.
            if (EmployeeDAO.Update(emp, out sMsg) <= 0)
            {
                MessageBox.Show("保存失败：" + sMsg);
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
