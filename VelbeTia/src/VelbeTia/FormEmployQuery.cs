/*
 * Lists the logged-in company's employee records from the PackageEmploy table in a grid, filtered
 * by a keyword and an optional single-column condition. Showing the form, the search and "all"
 * buttons, Enter in either input box, refresh, closing an edit dialog and any deletion all end in
 * SeachByFilterAction, which rebuilds the SQL, rebinds the grid, relabels headers and updates the
 * status counts. Deletions go through deleteByIDList, which scopes each delete by CompanyID and
 * evicts the ID from EmployeeCache. When SelectPerson is non-null, a double-click picks a record
 * and closes the form instead of opening the editor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace VelbeTia
{
    public partial class FormEmployQuery : Form
    {
        /// <summary>
        /// When non-null at double-click time, it is replaced by the record loaded for the selected
        /// row and the form closes; when null, double-click opens the edit dialog instead.
        /// </summary>
        internal DAO.Employee SelectPerson { get; set; }   

        /// <summary>
        /// Set only after a confirmed "delete all listed"; on closing it makes EmployeeCache
        /// reload.
        /// </summary>
        private bool UserChangedData = false;

        public FormEmployQuery()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 重置关键字和高级关键字
        /// </summary>
        private void btResetKey_Click(object sender, EventArgs e)
        {
            // Only clears the inputs; the grid keeps its current rows until the next search.
            filterKey.Text = "";
            cbColumnVal.Text = "";
            cbOperator.Text = "";
        }

        /// <summary>
        /// 搜索
        /// </summary>
        private void btSearch_Click(object sender, EventArgs e)
        {
            SeachByFilterAction();
        }

        #region SQL搜索组织
        /// <summary>
        /// 根据筛选条件关键词来搜索
        /// </summary>
        private void SeachByFilterAction()
        {
            // Non-empty inputs turn yellow so the user can see which filters are in effect.
            cbColumnVal.BackColor = string.IsNullOrWhiteSpace(cbColumnVal.Text) ? Color.White : Color.Yellow;
            filterKey.BackColor = string.IsNullOrWhiteSpace(filterKey.Text) ? Color.White : Color.Yellow;

            // Every query starts restricted to the login user's company, e.g. CompanyID 5 gives
            // "CompanyID=5", and the other filters are joined onto this.
            string conditions = string.Format("{0}={1}", "CompanyID", VALVOZOConst.LoginUser.CompanyID);

            string filterKeyText = filterKey.Text.Trim();
            if (filterKeyText != "")
            {
                // The keyword is matched with Contains against name, phone and employee number,
                // the three fields combined with "or", then joined onto the company condition.
                string[] fieldArr = new string[] { "Name", "Phone", "EmployNO" };
                RenvaNo.VALVOZOHelper.FilterParam f = new RenvaNo.VALVOZOHelper.FilterParam(fieldArr, filterKeyText, RenvaNo.VALVOZOHelper.FilterParam.FieldType.String, RenvaNo.VALVOZOHelper.FilterParam.SQLOperator.Contains, "or");
                conditions = f.JoinCondition(conditions, "sqlserver");
            }

            // The variable is reused for the advanced value typed in cbColumnVal.
            filterKeyText = cbColumnVal.Text.Trim();
            if (filterKeyText != "")
            {
                // An advanced value without a chosen column aborts the whole search, so the grid
                // keeps its previous rows.
                if (cbColumn.SelectedIndex == -1)
                {
                    MessageBox.Show("请选择要限定查找的列！");
                    cbColumn.Text = "请下拉选取";
                    cbColumn.Focus();
                    return;
                }

                // Reverse lookup: DictFieldName maps database column to display header, and
                // cbColumn items are the translated headers, so the key whose value equals the
                // chosen text is the database column.
                string dbName = string.Empty;
                foreach (string key in DAO.Employee.DictFieldName.Keys)
                {
                    if (DAO.Employee.DictFieldName[key] == cbColumn.Text)
                    {
                        dbName = key;
                        break;
                    }
                }

                if (!string.IsNullOrWhiteSpace(dbName))
                {
                    // Sex values go through the same TranslateSex2String used for display in
                    // CellFormatting before being compared.
                    if (dbName == "Sexy")
                    {
                        filterKeyText = DAO.Employee.TranslateSex2String(filterKeyText);
                    }

                    RenvaNo.VALVOZOHelper.FilterParam f;
                    // Only "等于" gives Equal; any other text, including no selection, gives
                    // Contains.
                    if (cbOperator.Text == "等于")
                        f = new RenvaNo.VALVOZOHelper.FilterParam(dbName, filterKeyText,
                            RenvaNo.VALVOZOHelper.FilterParam.FieldType.String,
                            RenvaNo.VALVOZOHelper.FilterParam.SQLOperator.Equal, "or");
                    else
                        f = new RenvaNo.VALVOZOHelper.FilterParam(dbName, filterKeyText,
                            RenvaNo.VALVOZOHelper.FilterParam.FieldType.String,
                            RenvaNo.VALVOZOHelper.FilterParam.SQLOperator.Contains, "or");
                    conditions = f.JoinCondition(conditions, "sqlserver");
                }
                else
                {
                    // An unmatched column only shows a message; the search still runs with the
                    // other conditions.
                    MessageBox.Show(string.Format("列{0}找不到对应的数据列", cbColumn.Text));
                }
            }

            string strSql = string.Empty;
            if (conditions != "")
                strSql = string.Format("select * from {0} where {1} ", "PackageEmploy", conditions);
            else
                strSql = string.Format("select * from {0} ", "PackageEmploy");

            // Columns are generated from the query's fields and the grid is bound to the first
            // returned table.
            System.Data.DataSet ds = DB.DbAccess.ExecuteSQLForQueryNoTrans(strSql);
            dataGridView1.AutoGenerateColumns = true;
            dataGridView1.DataSource = ds;
            dataGridView1.DataMember = ds.Tables[0].TableName;

            string colHeadText = string.Empty;
            // These lookups use the database field names as column names; the ID column stays in
            // the grid, hidden, because the delete and edit handlers read Cells["ID"].
            dataGridView1.Columns["CompanyID"].Visible = false;
            dataGridView1.Columns["ID"].Visible = false;
            foreach (DataGridViewColumn c in dataGridView1.Columns)
            {
                // Headers found in DictFieldName get their display name; others keep the field
                // name.
                if (DAO.Employee.DictFieldName.TryGetValue(c.HeaderText, out colHeadText))
                    c.HeaderText = colHeadText;
            }

            // Zero rows shows a no-records message; otherwise the message shows the executed SQL.
            tsslSearchCount.Text = ds.Tables[0].Rows.Count.ToString();
            if (tsslSearchCount.Text == "0")
            {
                tsslMessage.Text = "没有查询到符合条件的记录！";
            }
            else
            {
                tsslMessage.Text = "查询结束!" + strSql;
            }

            // Saved column widths and order are applied after the columns are regenerated and
            // renamed, keyed by this form's Name.
            VALVOZOConst.LoadUserGridViewConfig(this.Name, dataGridView1);

            statusStrip1.Refresh();

            // The total comes from EmployeeDAO.CountAll rather than from the query result, so the
            // filters do not change it.
            tsslSystemCount.Text = VelbeTia.DAO.EmployeeDAO.CountAll().ToString();//计算系统中一共拥有的条数
        }

        #endregion

        private void filterKey_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 窗体显示之后，初始化窗体
        /// </summary>
        private void FormEmployQuery_Shown(object sender, EventArgs e)
        {
            // The keyword is cleared first so the first load lists all of the company's employees.
            filterKey.ResetText();
            SeachByFilterAction();

            dataGridView1.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;
        }

        #region 表格右击菜单
        /// <summary>
        /// 导出到Excel
        /// </summary>
        private void mExportExcel_Click(object sender, EventArgs e)
        {
            // Exports the grid as currently bound and shown.
            RenvaNo.VALVOZOHelper.ExcelHelper.Export2Excel(dataGridView1, false);
        }

        /// <summary>
        /// 根据员工ID列表来从数据库中删除
        /// </summary>
        /// <param name="lstIDs"></param>
        private void deleteByIDList(List<string> lstIDs)
        {
            // Each ID is deleted by its own statement on one shared command, limited to the login
            // company so an ID belonging to another company deletes nothing.
            IDbCommand cmd = null;

            try
            {
                cmd = DB.DbAccess.CreateDBCommand();
                int deleteCount = 0;

                // An empty list returns before the refresh below, though the finally block still
                // releases the command.
                if (lstIDs.Count == 0)
                    return;

                string id = string.Empty;
                int num = 0;
                for (int i = 0; i < lstIDs.Count; i++)
                {
                    id = lstIDs[i].ToString();
                    long idValue;
                    // IDs that do not parse as long are skipped without any message.
                    if (!long.TryParse(id, out idValue))
                        continue;
                    cmd.CommandText = string.Format("delete from {0} where {1}={2} and {3}={4}", "PackageEmploy", "ID", idValue, "CompanyID", VALVOZOConst.LoginUser.CompanyID);
                    num = cmd.ExecuteNonQuery();
                    // Rows actually deleted are counted, but the cache entry is removed whenever
                    // num is not negative; e.g. with three IDs where the second no longer exists,
                    // the message says 2 while all three are evicted.
                    if (num > 0)//-1表示没有删除
                    {
                        deleteCount += num;
                    }
                    if (num >= 0)
                        DAO.EmployeeCache.getInstance().deleteCache(id);
                }
                MessageBox.Show(string.Format("{0}条记录删除成功了！", deleteCount), "删除");
            }
            catch (Exception ex)
            {
                // An exception stops the loop; deletes already executed stay done and the grid is
                // still refreshed below.
                MessageBox.Show("删除出错：" + ex.Message);
            }
            finally
            {
                // The connection is closed and the command disposed whether the loop finished,
                // returned early or failed.
                if (cmd != null)
                {
                    if (cmd.Connection != null)
                        cmd.Connection.Close();
                    cmd.Dispose();
                }
            }

            // Reloads so deleted rows disappear and both counts update.
            SeachByFilterAction();
        }

        /// <summary>
        /// 批量删除--删除选中
        /// </summary>
        private void mDeleteSel_Click(object sender, EventArgs e)
        {
            // Collects the hidden ID cell of each selected row; nothing happens without a Yes in
            // the confirmation.
            System.Collections.Generic.List<string> lstID = new System.Collections.Generic.List<string>();
            for (int i = 0; i < dataGridView1.SelectedRows.Count; i++)
            {
                lstID.Add(dataGridView1.SelectedRows[i].Cells["ID"].Value.ToString());
            }

            if (lstID.Count > 0)
            {
                DialogResult result = MessageBox.Show(string.Format("确认要删除选中的 {0} 个条目吗？(删除无法找回)", lstID.Count),
                    "删除选中确认", MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                    deleteByIDList(lstID);
            }

        }

        /// <summary>
        /// 批量删除--删除查询列表
        /// </summary>
        private void mDeleteList_Click(object sender, EventArgs e)
        {
            // Collects the ID of every row currently listed, that is, the result of the last
            // search.
            System.Collections.Generic.List<string> lstID = new System.Collections.Generic.List<string>();
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                lstID.Add(dataGridView1.Rows[i].Cells["ID"].Value.ToString());
            }

            if (lstID.Count > 0)
            {
                DialogResult result = MessageBox.Show(string.Format("确认要删除列出的 {0} 个条目吗？(删除无法找回)", lstID.Count),
               "删除列出确认", MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                {
                    deleteByIDList(lstID);
                    // Marks the data as changed so closing the form reloads the employee cache.
                    UserChangedData = true;
                }

            }
        }
        #endregion

        /// <summary>
        /// 表格右击菜单
        /// </summary>
        private void contextMenuStripGrid_Opening(object sender, CancelEventArgs e)
        {
            // Every item, separators included, is disabled first, then the actions that need no
            // rows are re-enabled; e.g. an empty grid leaves only insert, refresh, export and
            // import enabled.
            for (int i = 0; i < contextMenuStripGrid.Items.Count; i++)
            {
                contextMenuStripGrid.Items[i].Enabled = false;
            }
            mImportExcel.Enabled = true;
            mRefreash.Enabled = true;
            mExportExcel.Enabled = true;
            mInsertPerson.Enabled = true;

            // Delete-list and saving column layout need rows; delete-selected and edit also need a
            // selected row.
            if (dataGridView1.RowCount > 0)
            {
                mDeleteList.Enabled = true;

                if (dataGridView1.SelectedRows.Count > 0)
                {
                    mDeleteSel.Enabled = true;
                    mUpdateInfo.Enabled = true;
                }

                mSaveColWidthAndOrd.Enabled = true;
            }

            // The texts are rebuilt on every opening so they show the current selected and listed
            // counts.
            mDeleteSel.Text = string.Format("删除选中条目-{0}条", dataGridView1.SelectedRows.Count.ToString());
            mDeleteList.Text = string.Format("删除列出的所有条目-共{0}条", dataGridView1.Rows.Count);
        }

        /// <summary>
        /// 搜索框下拉
        /// </summary>
        private void cbColumn_Enter(object sender, EventArgs e)
        {
            // The list is rebuilt each time the box gets focus, from the visible columns' current
            // headers, so it reflects the columns of the last search.
            cbColumn.Items.Clear();
            string HeadText = string.Empty;
            for (int i = 1; i < dataGridView1.ColumnCount; i++)//跳过编号
            {
                if (dataGridView1.Columns[i].Visible)
                {
                    HeadText = dataGridView1.Columns[i].HeaderText;
                    cbColumn.Items.Add(HeadText);
                }
            }
        }

        /// <summary>
        /// 查询所有
        /// </summary>
        private void btALL_Click(object sender, EventArgs e)
        {
            // Column and operator choices are kept, but with the value cleared the advanced filter
            // is not applied.
            cbColumnVal.Text = "";
            filterKey.Text = "";
            SeachByFilterAction();
        }

        private void cbColumnVal_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the advanced value box runs the search.
            if (e.KeyCode == Keys.Return)
                SeachByFilterAction();
        }

        /// <summary>
        /// 设置员工手机号
        /// </summary>
        private void mSetHandset_Click(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedRows.Count == 0) return;
            string oldHandset = dataGridView1.SelectedRows[0].Cells["Phone"].Value.ToString();
            string newHandset = RenvaNo.VALVOZOHelper.FormInputBox.ShowInputBox("设置员工", "请输入要设置的新员工电话：", oldHandset);
            if (oldHandset == newHandset||string.IsNullOrEmpty(newHandset)) return;

            string personName = dataGridView1.SelectedRows[0].Cells["Name"].Value.ToString();
            DAO.Employee person = DAO.EmployeeDAO.loadByEmployName(personName);//检查同名员工是否已经存在
            if (person != null && person.ID.ToString() != dataGridView1.SelectedRows[0].Cells[0].Value.ToString())
            {
                MessageBox.Show(string.Format("员工（{0}-{1}）已经存在！不能存在两条同名的员工记录！", personName, newHandset));
                return;
            }

            string id = dataGridView1.SelectedRows[0].Cells[0].Value.ToString();
            int num = DB.DBDAO.UpdateField(new List<string>() { id }, "PackageEmploy", "ID", "Phone", newHandset, false);
            MessageBox.Show(string.Format("{0}条记录设置成功！", num), "设置");

            SeachByFilterAction();
        }

        /// <summary>
        /// 设置员工的姓名
        /// </summary>
        private void mSetPerson_Click(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedRows.Count == 0) return;
            string oldPerson = dataGridView1.SelectedRows[0].Cells["Name"].Value.ToString();
            string newPerson = RenvaNo.VALVOZOHelper.FormInputBox.ShowInputBox("设置员工", "请输入要设置的新员工：", oldPerson);
            if (oldPerson == newPerson || string.IsNullOrEmpty(newPerson)) return;

            string handset = dataGridView1.SelectedRows[0].Cells["Phone"].Value.ToString();
            DAO.Employee person = DAO.EmployeeDAO.loadByEmployName(newPerson);//检查同名员工是否已经存在
            if (person != null)
            {
                MessageBox.Show(string.Format("员工（{0}-{1}）已经存在！不能存在同名的记录！", newPerson, handset));
                return;
            }

            string id = dataGridView1.SelectedRows[0].Cells[0].Value.ToString();
            int num = DB.DBDAO.UpdateField(new List<string>() { id }, "PackageEmploy", "ID", "Name", newPerson, false);
            MessageBox.Show(string.Format("{0}条记录设置成功！", num), "设置");

            SeachByFilterAction();
        }

        /// <summary>
        /// Excel导入
        /// </summary>
        private void mImportExcel_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 刷新
        /// </summary>
        private void mRefreash_Click(object sender, EventArgs e)
        {
            SeachByFilterAction();
        }

        /// <summary>
        /// 修改基本信息
        /// </summary>
        private void mUpdateInfo_Click(object sender, EventArgs e)
        {
            // With a selected row the dialog is given that row's ID through preID; without one it
            // opens with no preID set.
            FormEmployInfo f = new FormEmployInfo();
            if (dataGridView1.SelectedRows.Count > 0)
            {
                string id = dataGridView1.SelectedRows[0].Cells["ID"].Value.ToString();
                f.preID = long.Parse(id);
            }
            // The dialog is modal and disposed when closed, and the grid is reloaded whatever the
            // dialog did.
            using (f) f.ShowDialog();
            SeachByFilterAction();
        }

        /// <summary>
        /// 新增基本信息
        /// </summary>
        private void mInsertPerson_Click(object sender, EventArgs e)
        {
            // Opens the info dialog with no preID, then reloads the grid after it closes.
            FormEmployInfo f = new FormEmployInfo();
            using (f) f.ShowDialog();
            SeachByFilterAction();
        }

        /// <summary>
        /// 查询表格双击修改 新增操作
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Picker mode needs a selected row; without one it falls through to opening the edit
            // dialog.
            if (SelectPerson != null)
            {
                if (dataGridView1.SelectedRows.Count > 0)
                {
                    string id = dataGridView1.SelectedRows[0].Cells["ID"].Value.ToString();
                    SelectPerson = DAO.EmployeeDAO.loadByPersonID(long.Parse(id));
                    Close();
                    return;
                }
            }

            FormEmployInfo f = new FormEmployInfo();
            if (dataGridView1.SelectedRows.Count > 0)
            {
                string id = dataGridView1.SelectedRows[0].Cells["ID"].Value.ToString();
                f.preID = long.Parse(id);
            }
            using (f) f.ShowDialog();
            SeachByFilterAction();
        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// 保存表格列宽和顺序
        /// </summary>
        private void mSaveColWidthAndOrd_Click(object sender, EventArgs e)
        {
            // Stores the current column widths and order under this form's Name, read back by
            // LoadUserGridViewConfig after each search.
            VALVOZOConst.SaveUserGridViewConfig(this.Name, dataGridView1);
        }

        /// <summary>
        /// 在本窗口任意操作都会导致数据变化
        /// 窗体关闭时，清楚缓存数据，确保外部操作时重新加载数据  
        /// 在子窗口操作时，设置缓存过期，用户重新搜索时，重新获取
        /// 不能保证用户的本窗口的数据操作，及时的让响应的调用者获取（使用者可能需要重新搜索）
        /// </summary>
        private void FormEmployQuery_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The form configuration is saved before the cache reload, and any exception from the
            // reload is swallowed so closing is never blocked.
            VALVOZOConst.SaveUserFormConfig(this);

            try
            {
                if (UserChangedData)//若用户自己这窗口操作过数据，则清楚缓存
                    VelbeTia.DAO.EmployeeCache.getInstance().reloadCache();
            }
            catch
            {

            }
        }

        /// <summary>
        /// 初始化窗口
        /// </summary>
        private void FormEmployQuery_Load(object sender, EventArgs e)
        {
            // Restores the form settings saved by SaveUserFormConfig on closing.
            VALVOZOConst.LoadUserFormConfig(this);
        }

        private void mDeleteNoRecent6M_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 表格特殊列进行转义
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Only the login company's ID is shown as its name; any other value is left as stored.
            if ("CompanyID" == dataGridView1.Columns[e.ColumnIndex].DataPropertyName)
            {
                if (e.Value.ToString() == VALVOZOConst.LoginUser.CompanyID.ToString())
                {
                    e.Value = VALVOZOConst.LoginUser.CompanyName;
                }
            }
            else if ("Sexy" == dataGridView1.Columns[e.ColumnIndex].DataPropertyName)
            {
                // A null sex value shows as empty; any other value is shown through
                // TranslateSex2String.
                e.Value = e.Value == null ? string.Empty : DAO.Employee.TranslateSex2String(e.Value.ToString());
            }
        }

        /// <summary>
        /// 关键字搜索框Enter键搜索
        /// </summary>
        private void filterKey_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SeachByFilterAction();
            }
        }

        /// <summary>
        /// 添加员工按钮
        /// </summary>
        private void btAddEmploy_Click(object sender, EventArgs e)
        {
            // Passes nulls because mInsertPerson_Click does not use its arguments.
            mInsertPerson_Click(null, null);
        }

    }
}
