using System;
using System.Data;
using System.Windows.Forms;
using VelbeTia.DAO;

namespace VelbeTia
{
    /// <summary>
    /// 货架管理：新增、修改、删除当前用户的货架
    /// </summary>
    public partial class FormShelfManage : Form
    {
        /// <summary>
        /// 正在编辑的货架ID（0 为新增）
        /// </summary>
        private long shelfID = 0;

        public FormShelfManage()
        {
            InitializeComponent();
        }

        private void FormShelfManage_Load(object sender, EventArgs e)
        {
            loadShelves();
            btNew_Click(sender, e);
        }

        private void loadShelves()
        {
            DataTable dt = ShelfDAO.SearchAll();
            dataGridView1.DataSource = dt;
            string colHeadText;
            foreach (DataGridViewColumn c in dataGridView1.Columns)
            {
                if (Shelf.DictFieldName.TryGetValue(c.DataPropertyName, out colHeadText))
                    c.HeaderText = colHeadText;
                else
                    c.Visible = false;
            }
            tsslMessage.Text = string.Format("共{0}个货架", dt.Rows.Count);
        }

        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            DataGridViewRow row = dataGridView1.CurrentRow;
            if (row == null)
                return;
            shelfID = Convert.ToInt64(row.Cells[Shelf.F_SHELFID].Value);
            txtName.Text = row.Cells[Shelf.F_NAME].Value.ToString();
            txtCode.Text = row.Cells[Shelf.F_CODE].Value.ToString();
            txtRemark.Text = row.Cells[Shelf.F_REMARK].Value.ToString();
            txtShowOrd.Text = row.Cells[Shelf.F_SHOWORD].Value.ToString();
        }

        private void btNew_Click(object sender, EventArgs e)
        {
            shelfID = 0;
            //不留选中行：输入框为空即为新增，点任一行（包括原选中行）都重新载入该货架
            dataGridView1.CurrentCell = null;
            txtName.Clear();
            txtCode.Clear();
            txtRemark.Clear();
            txtShowOrd.Clear();
            txtName.Focus();
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            int iShowOrd;
            int.TryParse(txtShowOrd.Text.Trim(), out iShowOrd);
            Shelf shelf = new Shelf();
            shelf.ShelfID = shelfID;
            shelf.Name = txtName.Text.Trim();
            shelf.Code = txtCode.Text.Trim();
            shelf.Remark = txtRemark.Text.Trim();
            shelf.ShowOrd = iShowOrd;
            shelf.UserID = VALVOZOConst.LoginUser.UserID;
            shelf.CompanyID = VALVOZOConst.LoginUser.CompanyID;
            string sError;
            if (!ShelfDAO.Save(shelf, out sError))
            {
                MessageBox.Show(this, "保存失败：" + sError, "提示");
                return;
            }
            ShelfCache.getInstance().updateCache(shelf);
            loadShelves();
            btNew_Click(sender, e);
            tsslMessage.Text = string.Format("货架【{0}】已保存！", shelf.Name);
        }

        private void btDelete_Click(object sender, EventArgs e)
        {
            if (shelfID < 1)
            {
                MessageBox.Show(this, "请先在列表中选择要删除的货架！", "提示");
                return;
            }
            if (MessageBox.Show(this, string.Format("确定删除货架【{0}】吗？", txtName.Text), "提示", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            if (ShelfDAO.DeleteById(shelfID.ToString()) > 0)
            {
                ShelfCache.getInstance().deleteCache(shelfID.ToString());
                loadShelves();
                btNew_Click(sender, e);
                tsslMessage.Text = "货架已删除！";
            }
        }
    }
}
