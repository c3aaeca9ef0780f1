/*
 * Lists the logged-in user's LocalPerson rows in a read-only grid and lets the user filter, add,
 * edit, import, export and delete them. Searches go through SeachByFilterAction. It builds a SQL
 * where-clause from the keyword box and the column/operator/value boxes, binds the result to the
 * grid, renames headers from LocalPerson.DictFieldName and refreshes the status counts. Most
 * actions end by calling it again so the grid matches the database. Deletes by id also drop
 * entries from LocalPersonCache, and the UserChangedData flag makes closing the form reload that
 * cache. Saved form and grid layout are applied on Load and after each search, and saved on
 * closing or on request.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RenvaNo.VALVOZOHelper;
using VelbeTia.DAO;
using VelbeTia.DB;
namespace VelbeTia
{
    /// <summary>
    /// Query form for LocalPerson records, usable standalone or as a picker when a caller sets
    /// SelectPerson before showing it.
    /// </summary>
    public class FormLocalPersonQuery:Form
    {
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btResetKey;
        private System.Windows.Forms.Button btSearch;
        /// <summary>
        /// Free-text keyword box; its text is matched with Contains against PersonName, Phone,
        /// PinYinCode and Company at once, joined by "or".
        /// </summary>
        private System.Windows.Forms.ComboBox filterKey;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel tsslSearchCount;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel4;
        private System.Windows.Forms.ToolStripStatusLabel tsslSystemCount;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel5;
        private System.Windows.Forms.ToolStripStatusLabel tsslMessage;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripGrid;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem mExportExcel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem mDeleteSel;
        private System.Windows.Forms.ToolStripMenuItem mDeleteList;
        private System.Windows.Forms.Panel panelAdv;
        /// <summary>
        /// Value for the single-column filter; it is used only together with a column chosen in
        /// cbColumn and the operator in cbOperator.
        /// </summary>
        private System.Windows.Forms.ComboBox cbColumnVal;
        /// <summary>
        /// Drop-down list holding the two operator choices; only the equality entry selects
        /// SQLOperator.Equal, anything else (including no choice) falls back to Contains.
        /// </summary>
        private System.Windows.Forms.ComboBox cbOperator;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Lists the visible grid header texts, filled each time the box is entered, so it only has
        /// entries after a search has bound the grid.
        /// </summary>
        private System.Windows.Forms.ComboBox cbColumn;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btALL;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem mImportExcel;
        private System.Windows.Forms.ToolStripMenuItem mRefreash;
        private System.Windows.Forms.ToolStripMenuItem mUpdateInfo;
        private System.Windows.Forms.ToolStripMenuItem mInsertPerson;

        /// <summary>
        /// Designer container owning components such as the context menu; released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FormLocalPersonQuery()
        {
            InitializeComponent();
            // Called after InitializeComponent because it needs the grid instance created there.
            GridRightClick.KeepSelection(dataGridView1);
        }

        /// <summary>
        /// Picker slot: when non-null on a double-click, it is replaced by the clicked record and
        /// the form closes, so the caller reads the choice here after the dialog returns.
        /// </summary>
        internal LocalPerson SelectPerson { get; set; }

        /// <summary>
        /// Clears the filter inputs only; the grid keeps its current rows until the next search.
        /// </summary>
        private void btResetKey_Click(object sender, EventArgs e)
        {
            filterKey.Text = "";
            cbColumnVal.Text = "";
            cbOperator.Text = "";
        }

        private void btSearch_Click(object sender, EventArgs e)
        {
            SeachByFilterAction();
        }






        /// <summary>
        /// Runs the search and rebinds the grid; called from buttons, Enter keys, Shown, the
        /// refresh menu and after every edit, delete or import.
        /// </summary>
        private void SeachByFilterAction()
        {
            // Non-empty filter boxes are painted yellow so the user can see which filters the
            // current result reflects.
            cbColumnVal.BackColor = string.IsNullOrWhiteSpace(cbColumnVal.Text) ? Color.White : Color.Yellow;

            filterKey.BackColor = string.IsNullOrWhiteSpace(filterKey.Text) ? Color.White : Color.Yellow;
            // For login user 7 this starts as UserID=7, so every query is limited to the current
            // user's rows before any other filter is combined onto it by JoinCondition.
            string conditions =string.Format( "{0}={1}","UserID",VALVOZOConst.LoginUser.UserID);
            string keyword = filterKey.Text.Trim();

            if (keyword != "")
            {

                string[] names = {"PersonName", 
                    "Phone", 
                    "PinYinCode",
                    "Company" 
                   
                                 };

                FilterParam filter = new FilterParam(names, keyword, FilterParam.FieldType.String, FilterParam.SQLOperator.Contains, "or");
                conditions = filter.JoinCondition(conditions, "sqlserver");

            }


            keyword = cbColumnVal.Text.Trim();

            if (keyword != "")
            {
                // Returns before querying, so the grid and counts stay as they were until a column
                // is picked.
                if (cbColumn.SelectedIndex == -1)
                {
                    MessageBox.Show("请选择要限定查找的列！");
                    cbColumn.Text = "请下拉选取";
                    cbColumn.Focus();
                    return;
                }
                string colname = string.Empty;
                // Reverse lookup: cbColumn shows display headers, and DictFieldName maps field
                // name to header, so the key whose value equals the chosen header is the database
                // column.
                foreach (var key in LocalPerson.DictFieldName.Keys)
                {
                    if (LocalPerson.DictFieldName[key] == cbColumn.Text)
                    {
                        colname = key;
                        break;
                    }
                }
                // A header with no DictFieldName entry leaves colname empty; the search then runs
                // without this filter after the message.
                if (!string.IsNullOrWhiteSpace(colname))
                {

                    FilterParam filter;
                    if (cbOperator.Text == "等于")
                        filter = new FilterParam(colname, keyword, FilterParam.FieldType.String, FilterParam.SQLOperator.Equal, "or");
                    else
                        filter = new FilterParam(colname, keyword, FilterParam.FieldType.String, FilterParam.SQLOperator.Contains, "or");

                    conditions = filter.JoinCondition(conditions, "sqlserver");
                }
                else
                {
                    MessageBox.Show(string.Format("列{0}找不到对应的数据列", cbColumn.Text));
                }
            }


            string strSql=string.Empty;
            if (conditions != "")
                strSql = string.Format("select * from {0} where {1} ", "LocalPerson", conditions);
            else
                strSql = string.Format("select * from {0} ", "LocalPerson");

            DataSet ds = VelbeTia.DB.DbAccess.ExecuteSQLForQueryNoTrans(strSql);

            // With AutoGenerateColumns the grid's columns come from the result table, which is why
            // hiding and renaming must run after each bind.
            dataGridView1.AutoGenerateColumns = true;
            dataGridView1.DataSource = ds;
            dataGridView1.DataMember = ds.Tables[0].TableName;
            string fieldnewname = string.Empty;
            // These lookups assume the result table has PinYinCode and CompanyID columns, since
            // the query selects every column of LocalPerson.
            dataGridView1.Columns["PinYinCode"].Visible = false;
            dataGridView1.Columns["CompanyID"].Visible = false;
            foreach (DataGridViewColumn col in dataGridView1.Columns)
            {
                // Headers still hold the raw field names at this point; those with a DictFieldName
                // entry are replaced by their display name, e.g. PersonName shows its mapped
                // header.
                if (LocalPerson.DictFieldName.TryGetValue(col.HeaderText, out fieldnewname))
                    col.HeaderText = fieldnewname;
            }
            tsslSearchCount.Text = ds.Tables[0].Rows.Count.ToString();
            if (tsslSearchCount.Text == "0")
            {
                tsslMessage.Text = ("没有查询到符合条件的记录！");
            }
            else
            {
                tsslMessage.Text = ("查询结束!" + strSql);
            }
            //应用用户配置
            VALVOZOConst.LoadUserGridViewConfig(this.Name, dataGridView1);

            statusStrip1.Refresh();
            // Search count reflects the filtered result, system count comes from a separate
            // LocalPersonDAO.CountAll call.
            tsslSystemCount.Text = LocalPersonDAO.CountAll().ToString();
        }

        private void filterKey_TextChanged(object sender, EventArgs e)
        {


        }

        /// <summary>
        /// Shown runs after Load has applied the saved form config, so the first search happens on
        /// the restored window.
        /// </summary>
        private void FormLocalPersonQuery_Shown(object sender, EventArgs e)
        {
            filterKey.ResetText();
            SeachByFilterAction();

            dataGridView1.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;


        }

        private void mExportExcel_Click(object sender, EventArgs e)
        {
            // UserID and CompanyID are always left out of the export.
            List<string> lstHiddenCol = new List<string>();
            lstHiddenCol.Add("UserID");
            lstHiddenCol.Add("CompanyID");

            List<string> colNames = FormChooseCols.ChooseColumnNOChecks(this.Name + dataGridView1.Name, dataGridView1, true, "勾选需要导出的数据列");
            // Null means the column chooser was cancelled, so nothing is exported.
            if (colNames == null) return;

            // Names returned by the chooser are added to the hidden list, so they are also left
            // out of the export.
            if (colNames.Count > 0)
                lstHiddenCol.AddRange(colNames);

            ExcelHelper.setHiddenColumnList(lstHiddenCol);

            ExcelHelper.Export2Excel(this.dataGridView1, "客户",
                VALVOZOConst.LoginUser.UserName == "renvano");

        }

        /// <summary>
        /// 按ID列表删除
        /// </summary>
        /// <param name="lstIDs"></param>
        private void deleteByIDList(List<string > lstIDs)
        {
            IDbCommand cmd = null;
            try
            {

                cmd = DbAccess.CreateDBCommand();
                int numDel = 0;
                // An empty list returns straight away; the finally block still disposes the
                // command, but no message is shown and no search runs.
                if (lstIDs.Count == 0)
                    return;

                string personID = string.Empty;
                
                int num = 0;
                for (int i = 0; i < lstIDs.Count; i++)
                {
                    num = 0;
                    personID = lstIDs[i].ToString();

                    long personIDValue;
                    // Ids that are not whole numbers are skipped, so they are neither deleted nor
                    // removed from the cache.
                    if (!long.TryParse(personID, out personIDValue)) continue;

                    // The UserID clause keeps a delete from touching rows of another user even if
                    // the id matches.
                    cmd.CommandText = string.Format("delete from {0} where {1}={2} and {3}={4}", "LocalPerson", "PersonID", personIDValue, "UserID", VALVOZOConst.LoginUser.UserID);

                    num = cmd.ExecuteNonQuery();

                    if (num > 0)
                    {
                        numDel += num;
                    }
                    // Only a negative affected count skips the cache removal; zero still removes
                    // the id from LocalPersonCache.
                    if (num < 0) continue;
                    LocalPersonCache.getInstance().deleteCache(personID);
                }

                MessageBox.Show(string.Format("{0}条记录删除成功了！", numDel), "删除");

            }
            catch (Exception ex)
            {
                MessageBox.Show("删除出错："+ex.Message);

            }
            finally
            {
                // The command's connection is closed here because it is not closed elsewhere in
                // this method, on success or on error.
                if (cmd != null)
                {
                    if (cmd.Connection != null)
                        cmd.Connection.Close();
                    cmd.Dispose();
                }
            }

            SeachByFilterAction();
        }

        /// <summary>
        /// Collects PersonID from every selected row; nothing happens unless the user confirms the
        /// dialog.
        /// </summary>
        private void mDeleteSel_Click(object sender, EventArgs e)
        {
            List<string > lstIDs=new List<string>();

            for (int i = 0; i < this.dataGridView1.SelectedRows.Count; i++)
            {
                lstIDs.Add(this.dataGridView1.SelectedRows[i].Cells["PersonID"].Value.ToString());
            }
            if (lstIDs.Count > 0)
            {
                DialogResult dr =MessageBox.Show(string.Format("确认要删除选中的 {0} 个条目吗？(删除无法找回)", lstIDs.Count), "删除选中确认", MessageBoxButtons.YesNo) ;
                if (dr == DialogResult.Yes)
                    deleteByIDList(lstIDs);
            }

        }

        /// <summary>
        /// Uses every row currently listed, i.e. the whole result of the last search, and marks the
        /// data changed so the cache is reloaded on close.
        /// </summary>
        private void mDeleteList_Click(object sender, EventArgs e)
        {
            List<string> lstIDs = new List<string>();

            for (int i = 0; i < this.dataGridView1.Rows.Count; i++)
            {
                lstIDs.Add(this.dataGridView1.Rows[i].Cells["PersonID"].Value.ToString());
            }
            if (lstIDs.Count > 0)
            {
                DialogResult dr = MessageBox.Show(string.Format("确认要删除列出的 {0} 个条目吗？(删除无法找回)", lstIDs.Count), "删除列出确认", MessageBoxButtons.YesNo);
                if (dr == DialogResult.Yes)
                {
                    deleteByIDList(lstIDs);
                    UserChangedData = true;
                }
            }

        }

        /// <summary>
        /// Disables every item, then re-enables them by state: add, refresh, import, export and
        /// delete-old always; delete-list and save-layout need rows; delete-selected and edit also
        /// need a selection.
        /// </summary>
        private void contextMenuStripGrid_Opening(object sender, CancelEventArgs e)
        {
            // Runs before the counts below are read, so the menu texts reflect the selection made
            // by the right-click.
            GridRightClick.Reselect(dataGridView1);
            for (int i = 0; i < this.contextMenuStripGrid.Items.Count; i++)
            {
                this.contextMenuStripGrid.Items[i].Enabled = false;
            }

            this.mImportExcel.Enabled = true;
            this.mRefreash.Enabled = true;
            this.mExportExcel.Enabled = true;

            this.mInsertPerson.Enabled = true;
            this.mDeleteNoRecent6M.Enabled = true;


            if (this.dataGridView1.RowCount > 0)
            {

                mDeleteList.Enabled = true;

                if (this.dataGridView1.SelectedRows.Count > 0)
                {
                    mDeleteSel.Enabled = true;

                    this.mUpdateInfo.Enabled = true;
                }

                this.mSaveColWidthAndOrd.Enabled = true;
            }

            // Item texts show live counts, e.g. 3 selected of 40 listed gives 3 and 40 in the two
            // delete items.
            this.mDeleteSel.Text = string.Format("删除选中条目-{0}条", this.dataGridView1.SelectedRows.Count.ToString());
            this.mDeleteList.Text = string.Format("删除列出的所有条目-共{0}条", this.dataGridView1.Rows.Count);


        }
        private void cbColumn_Enter(object sender, EventArgs e)
        {
            cbColumn.Items.Clear();
            string fieldname = string.Empty;
            // Starts at index 1, so the first grid column is never offered as a filter column;
            // hidden columns are skipped too.
            for (int i = 1; i < dataGridView1.ColumnCount; i++)
            {
                if (dataGridView1.Columns[i].Visible)
                {
                    fieldname =dataGridView1.Columns[i].HeaderText;
                    cbColumn.Items.Add(fieldname);
                }
            }



        }
        /// <summary>
        /// Clears both filter inputs and searches, giving the user's full list; the operator and
        /// column choices are left as they are.
        /// </summary>
        private void btALL_Click(object sender, EventArgs e)
        {
            cbColumnVal.Text = "";
            filterKey.Text = "";
            SeachByFilterAction();
        }




        private void cbColumnVal_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                SeachByFilterAction();

        }

        /// <summary>
        /// Changes the phone of the first selected row after checking that no record already has
        /// the same name with the new phone.
        /// </summary>
        private void mSetHandset_Click(object sender, EventArgs e)
        {
            if (this.dataGridView1.SelectedRows.Count == 0)
                return;
            string phone = this.dataGridView1.SelectedRows[0].Cells["Phone"].Value.ToString() ;

            string newPhone = FormInputBox.ShowInputBox("设置收货人", "请输入要设置的新收货人电话：", phone);
            // An unchanged or empty input is treated as cancel.
            if (phone == newPhone || string.IsNullOrEmpty(newPhone)) return;

            string pname = this.dataGridView1.SelectedRows[0].Cells["PersonName"].Value.ToString();
            LocalPerson exist = LocalPersonDAO.loadByPersonNameAndPhone(pname, newPhone);
            if (exist != null)
            {
                MessageBox.Show(string.Format("收货人（{0}-{1}）已经存在！不能存在两条收货人和电话一样的记录！", pname, newPhone));
                return;
            }

            // The record id is read from the first grid column.
            string personID = this.dataGridView1.SelectedRows[0].Cells[0].Value.ToString();
            int num = DBDAO.UpdateField(new List<string>() { personID }, "LocalPerson", "PersonID", "Phone", newPhone, true);
            MessageBox.Show(string.Format("{0}条记录设置成功！", num), "设置" );
            this.SeachByFilterAction();
        }

        /// <summary>
        /// Renames the first selected person after checking that no record already has the new name
        /// with the same phone.
        /// </summary>
        private void mSetPerson_Click(object sender, EventArgs e)
        {
            if (this.dataGridView1.SelectedRows.Count == 0)
                return;
            string personName = this.dataGridView1.SelectedRows[0].Cells["PersonName"].Value.ToString();

            string newPName = FormInputBox.ShowInputBox("设置收货人", "请输入要设置的新收货人：", personName);
            if (personName == newPName || string.IsNullOrEmpty(newPName)) return;

            string phone = this.dataGridView1.SelectedRows[0].Cells["Phone"].Value.ToString();
            LocalPerson exist = LocalPersonDAO.loadByPersonNameAndPhone(newPName, phone);
            if (exist != null)
            {
                MessageBox.Show(string.Format("收货人（{0}-{1}）已经存在！不能存在两条收货人和电话一样的记录！", newPName, phone));
                return;
            }

            string personID = this.dataGridView1.SelectedRows[0].Cells[0].Value.ToString();
            int num = DBDAO.UpdateField(new List<string>() { personID }, "LocalPerson", "PersonID", "PersonName", newPName, true);
            MessageBox.Show(string.Format("{0}条记录设置成功！", num), "设置");
            this.SeachByFilterAction();
        }

        /// <summary>
        /// Search re-runs after the import dialog closes so imported rows appear.
        /// </summary>
        private void mImportExcel_Click(object sender, EventArgs e)
        {
            FormExcelImport frm=new FormExcelImport();
            using (frm) frm.ShowDialog();
            this.SeachByFilterAction();
        }

        private void mRefreash_Click(object sender, EventArgs e)
        {
            SeachByFilterAction();
        }

        /// <summary>
        /// With a selection the info form gets the PersonID through preID; without one it opens
        /// with preID unset.
        /// </summary>
        private void mUpdateInfo_Click(object sender, EventArgs e)
        {
            FormLocalPersonInfo frm = new FormLocalPersonInfo();
            if (this.dataGridView1.SelectedRows.Count > 0)
            {
                string pid = this.dataGridView1.SelectedRows[0].Cells["PersonID"].Value.ToString();
                frm.preID = long.Parse(pid);
            }
           
            using (frm) frm.ShowDialog();

            this.SeachByFilterAction();
        }

        private void mInsertPerson_Click(object sender, EventArgs e)
        {
            FormLocalPersonInfo frm = new FormLocalPersonInfo();

            using (frm) frm.ShowDialog();

            this.SeachByFilterAction();
        }

        /// <summary>
        /// Set by delete-list and delete-old; read on closing to decide whether LocalPersonCache is
        /// reloaded.
        /// </summary>
        bool UserChangedData = false;

        /// <summary>
        /// In picker mode a double-click on a selected row picks it and closes; otherwise,
        /// including when nothing is selected, it behaves like the edit menu item.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (SelectPerson != null)
            {
                if (this.dataGridView1.SelectedRows.Count > 0)
                {
                    string pid = this.dataGridView1.SelectedRows[0].Cells["PersonID"].Value.ToString();
                    SelectPerson = LocalPersonDAO.loadByPersonID(long.Parse(pid));
                    this.Close();
                    return;
                }
            }

            FormLocalPersonInfo frm = new FormLocalPersonInfo();
            if (this.dataGridView1.SelectedRows.Count > 0)
            {
                string pid = this.dataGridView1.SelectedRows[0].Cells["PersonID"].Value.ToString();
                frm.preID = long.Parse(pid);
            }

            using (frm) frm.ShowDialog();

            this.SeachByFilterAction();
        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Persists the current column widths and order under this form's Name; they are reapplied
        /// after each search.
        /// </summary>
        private void mSaveColWidthAndOrd_Click(object sender, EventArgs e)
        {
            VALVOZOConst.SaveUserGridViewConfig( this.Name, dataGridView1);
        }

        /// <summary>
        /// Form config is saved before the cache reload, and any reload failure is swallowed so
        /// closing is never blocked.
        /// </summary>
        private void FormLocalPersonQuery_FormClosing(object sender, FormClosingEventArgs e)
        {
            VALVOZOConst.SaveUserFormConfig(this);
            try
            {
                if (UserChangedData)
                    LocalPersonCache.getInstance().reloadCache();
            }
            catch
            { }
        }

        private void FormLocalPersonQuery_Load(object sender, EventArgs e)
        {
            //应用保存的界面状态
            VALVOZOConst.LoadUserFormConfig(this);
        }

        /// <summary>
        /// Clears records whose RecentTime is older than six months, first giving rows with no
        /// RecentTime a value 200 days back.
        /// </summary>
        private void mDeleteNoRecent6M_Click(object sender, EventArgs e)
        {
            DateTime stime = DateTime.Now.AddMonths(-6);

             // 200 days back is earlier than the six-month cutoff (181 to 184 days), so rows with
             // a blank RecentTime are stamped here and then removed by the delete below in the
             // same run.
             string strSql = string.Format("update {0} set {1}='{2}' where ({1} is null or RTrim({1})='') and {3}={4}", "LocalPerson",
                              "RecentTime", DateTime.Now.AddDays(-200), "UserID", VALVOZOConst.LoginUser.UserID);

            int num = 0;

            try
            {
               // Errors from the stamping update are ignored, and the delete still runs.
               num = DbAccess.ExecuteSQLNoTrans(strSql);
            }
            catch
            { 
            }

            try
            {
                //删除设置为6个月前更新的所有未更新记录
                string sql = string.Empty;
                // The date literal is wrapped per database type: convert(datetime, ...) for
                // sqlserver, a plain quoted string for mysql, and cdate(...) for any other type.
                if (VALVOZOConst.DataBaseType.ToLower() == "sqlserver")
                    sql = string.Format("delete from {0} where ({1} is not null) and ({1}<convert(datetime,'{2}') and {3}={4})",
                "LocalPerson", 
                "RecentTime",
               stime,
               "UserID",
               VALVOZOConst.LoginUser.UserID );
                else if (VALVOZOConst.DataBaseType.ToLower() == "mysql")
                    sql = string.Format("delete from {0} where ({1} is not null) and ({1}<'{2}' and {3}={4})",
                "LocalPerson",
                "RecentTime",
               stime,
               "UserID",
               VALVOZOConst.LoginUser.UserID);
                else sql = string.Format("delete from {0} where ({1} is not null) and ({1}<cdate('{2}') and {3}={4})",
                "LocalPerson",
                "RecentTime",
               stime,
               "UserID",
               VALVOZOConst.LoginUser.UserID);


                num = DbAccess.ExecuteSQLNoTrans(sql);
                // A negative count from ExecuteSQLNoTrans is reported as failure and leaves
                // UserChangedData unchanged.
                if (num >= 0)
                {
                    MessageBox.Show("删除任务结束，共删除" + num + "条");
                    this.UserChangedData = true;
                }
                else
                {
                    MessageBox.Show("删除任务结束，删除失败！");
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("删除意外错误：" + ex.Message);
            }
            SeachByFilterAction();
        }

        /// <summary>
        /// Shows names instead of ids: the own UserID becomes the login user name, other users are
        /// looked up in CompanyUsers and shaded green; CompanyID is replaced only for the login
        /// user's company.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if ("UserID" == dataGridView1.Columns[e.ColumnIndex].DataPropertyName)
            {
                if (e.Value.ToString() == VALVOZOConst.LoginUser.UserID.ToString())
                {
                    e.Value = VALVOZOConst.LoginUser.UserName ;
                }
                else
                {
                    e.Value =  VALVOZOConst.CompanyUsers[e.Value.ToString()];
                    e.CellStyle.BackColor = Color.LightGreen;
                }
            }
            else if ("CompanyID" == dataGridView1.Columns[e.ColumnIndex].DataPropertyName)
            {
                if (e.Value.ToString() == VALVOZOConst.LoginUser.CompanyID.ToString())
                {
                    e.Value = VALVOZOConst.LoginUser.CompanyName;
                }
            }
        }

        private void filterKey_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.SeachByFilterAction();
            }
        }


        private System.Windows.Forms.ToolStripMenuItem mSaveColWidthAndOrd;
        private ToolStripMenuItem mDeleteNoRecent6M;
        private ToolStripSeparator toolStripMenuItem1;
        private Button btAddLocalPerson;

        /// <summary>
        /// Same path as the add menu item, passing null sender and args since the handler does not
        /// read them.
        /// </summary>
        private void btAddLocalPerson_Click(object sender, EventArgs e)
        {
            mInsertPerson_Click(null, null);
        }

        /// <summary>
        /// Disposes the designer container only when called from Dispose(), not from the finalizer
        /// path.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls, wires every event handler used above and sets the form Name that
        /// the config save and load methods key on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btAddLocalPerson = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.btALL = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.panelAdv = new System.Windows.Forms.Panel();
            this.cbColumnVal = new System.Windows.Forms.ComboBox();
            this.cbOperator = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbColumn = new System.Windows.Forms.ComboBox();
            this.btResetKey = new System.Windows.Forms.Button();
            this.btSearch = new System.Windows.Forms.Button();
            this.filterKey = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslSearchCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslSystemCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel5 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslMessage = new System.Windows.Forms.ToolStripStatusLabel();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.contextMenuStripGrid = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mInsertPerson = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.mUpdateInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.mRefreash = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mExportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.mImportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mDeleteSel = new System.Windows.Forms.ToolStripMenuItem();
            this.mDeleteList = new System.Windows.Forms.ToolStripMenuItem();
            this.mDeleteNoRecent6M = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mSaveColWidthAndOrd = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1.SuspendLayout();
            this.panelAdv.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.contextMenuStripGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.btAddLocalPerson);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.btALL);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.panelAdv);
            this.panel1.Controls.Add(this.btResetKey);
            this.panel1.Controls.Add(this.btSearch);
            this.panel1.Controls.Add(this.filterKey);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(923, 85);
            this.panel1.TabIndex = 0;
            // 
            // btAddLocalPerson
            // 
            this.btAddLocalPerson.BackColor = System.Drawing.Color.Transparent;
            this.btAddLocalPerson.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btAddLocalPerson.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btAddLocalPerson.Location = new System.Drawing.Point(12, 54);
            this.btAddLocalPerson.Name = "btAddLocalPerson";
            this.btAddLocalPerson.Size = new System.Drawing.Size(45, 23);
            this.btAddLocalPerson.TabIndex = 20;
            this.btAddLocalPerson.Text = "+添加";
            this.btAddLocalPerson.UseVisualStyleBackColor = false;
            this.btAddLocalPerson.Click += new System.EventHandler(this.btAddLocalPerson_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(256, 60);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(461, 12);
            this.label4.TabIndex = 19;
            this.label4.Text = "(警告：本地收货人信息仅用于方便简化入仓输入和短信提醒，请不要泄露收货人隐私)";
            // 
            // btALL
            // 
            this.btALL.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btALL.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btALL.Location = new System.Drawing.Point(156, 55);
            this.btALL.Name = "btALL";
            this.btALL.Size = new System.Drawing.Size(44, 22);
            this.btALL.TabIndex = 18;
            this.btALL.Text = "所有";
            this.btALL.UseVisualStyleBackColor = true;
            this.btALL.Click += new System.EventHandler(this.btALL_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label3.Location = new System.Drawing.Point(289, 36);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(245, 12);
            this.label3.TabIndex = 17;
            this.label3.Text = "(默认查询：收货人、收货公司、收货电话列)";
            // 
            // panelAdv
            // 
            this.panelAdv.BackColor = System.Drawing.Color.Transparent;
            this.panelAdv.Controls.Add(this.cbColumnVal);
            this.panelAdv.Controls.Add(this.cbOperator);
            this.panelAdv.Controls.Add(this.label2);
            this.panelAdv.Controls.Add(this.cbColumn);
            this.panelAdv.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelAdv.Location = new System.Drawing.Point(0, 0);
            this.panelAdv.Name = "panelAdv";
            this.panelAdv.Size = new System.Drawing.Size(923, 28);
            this.panelAdv.TabIndex = 16;
            // 
            // cbColumnVal
            // 
            this.cbColumnVal.FormattingEnabled = true;
            this.cbColumnVal.Location = new System.Drawing.Point(293, 5);
            this.cbColumnVal.Name = "cbColumnVal";
            this.cbColumnVal.Size = new System.Drawing.Size(208, 20);
            this.cbColumnVal.TabIndex = 3;
            this.cbColumnVal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbColumnVal_KeyDown);
            // 
            // cbOperator
            // 
            this.cbOperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOperator.FormattingEnabled = true;
            this.cbOperator.Items.AddRange(new object[] {
            "包含",
            "等于"});
            this.cbOperator.Location = new System.Drawing.Point(210, 5);
            this.cbOperator.Name = "cbOperator";
            this.cbOperator.Size = new System.Drawing.Size(79, 20);
            this.cbOperator.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(33, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "查找列：";
            // 
            // cbColumn
            // 
            this.cbColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbColumn.FormattingEnabled = true;
            this.cbColumn.Location = new System.Drawing.Point(88, 5);
            this.cbColumn.Name = "cbColumn";
            this.cbColumn.Size = new System.Drawing.Size(120, 20);
            this.cbColumn.TabIndex = 0;
            this.cbColumn.Enter += new System.EventHandler(this.cbColumn_Enter);
            // 
            // btResetKey
            // 
            this.btResetKey.BackColor = System.Drawing.Color.Transparent;
            this.btResetKey.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btResetKey.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btResetKey.Location = new System.Drawing.Point(206, 55);
            this.btResetKey.Name = "btResetKey";
            this.btResetKey.Size = new System.Drawing.Size(44, 22);
            this.btResetKey.TabIndex = 14;
            this.btResetKey.Text = "重置";
            this.btResetKey.UseVisualStyleBackColor = false;
            this.btResetKey.Click += new System.EventHandler(this.btResetKey_Click);
            // 
            // btSearch
            // 
            this.btSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btSearch.Location = new System.Drawing.Point(88, 55);
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new System.Drawing.Size(62, 22);
            this.btSearch.TabIndex = 2;
            this.btSearch.Text = "开始搜索";
            this.btSearch.UseVisualStyleBackColor = true;
            this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
            // 
            // filterKey
            // 
            this.filterKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.filterKey.FormattingEnabled = true;
            this.filterKey.Location = new System.Drawing.Point(88, 32);
            this.filterKey.Name = "filterKey";
            this.filterKey.Size = new System.Drawing.Size(199, 20);
            this.filterKey.TabIndex = 1;
            this.filterKey.TextChanged += new System.EventHandler(this.filterKey_TextChanged);
            this.filterKey.KeyDown += new System.Windows.Forms.KeyEventHandler(this.filterKey_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(33, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "关键字：";
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.SystemColors.Control;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.tsslSearchCount,
            this.toolStripStatusLabel4,
            this.tsslSystemCount,
            this.toolStripStatusLabel5,
            this.tsslMessage});
            this.statusStrip1.Location = new System.Drawing.Point(0, 542);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(923, 22);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(71, 17);
            this.toolStripStatusLabel1.Text = "搜索结果共:";
            // 
            // tsslSearchCount
            // 
            this.tsslSearchCount.ForeColor = System.Drawing.Color.Red;
            this.tsslSearchCount.Name = "tsslSearchCount";
            this.tsslSearchCount.Size = new System.Drawing.Size(15, 17);
            this.tsslSearchCount.Text = "0";
            // 
            // toolStripStatusLabel4
            // 
            this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            this.toolStripStatusLabel4.Size = new System.Drawing.Size(82, 17);
            this.toolStripStatusLabel4.Text = "条 | 系统总共:";
            // 
            // tsslSystemCount
            // 
            this.tsslSystemCount.ForeColor = System.Drawing.Color.Red;
            this.tsslSystemCount.Name = "tsslSystemCount";
            this.tsslSystemCount.Size = new System.Drawing.Size(15, 17);
            this.tsslSystemCount.Text = "0";
            // 
            // toolStripStatusLabel5
            // 
            this.toolStripStatusLabel5.Name = "toolStripStatusLabel5";
            this.toolStripStatusLabel5.Size = new System.Drawing.Size(32, 17);
            this.toolStripStatusLabel5.Text = "条。";
            // 
            // tsslMessage
            // 
            this.tsslMessage.Name = "tsslMessage";
            this.tsslMessage.Size = new System.Drawing.Size(68, 17);
            this.tsslMessage.Text = "准备就绪！";
            this.tsslMessage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.ContextMenuStrip = this.contextMenuStripGrid;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.GridColor = System.Drawing.Color.LightSkyBlue;
            this.dataGridView1.Location = new System.Drawing.Point(0, 85);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersWidth = 20;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(923, 457);
            this.dataGridView1.TabIndex = 2;
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            this.dataGridView1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView1_CellFormatting);
            // 
            // contextMenuStripGrid
            // 
            this.contextMenuStripGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mInsertPerson,
            this.toolStripSeparator4,
            this.mUpdateInfo,
            this.mRefreash,
            this.toolStripSeparator2,
            this.mExportExcel,
            this.mImportExcel,
            this.toolStripSeparator3,
            this.mDeleteSel,
            this.mDeleteList,
            this.mDeleteNoRecent6M,
            this.toolStripMenuItem1,
            this.mSaveColWidthAndOrd});
            this.contextMenuStripGrid.Name = "contextMenuStripGrid";
            this.contextMenuStripGrid.Size = new System.Drawing.Size(252, 226);
            this.contextMenuStripGrid.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripGrid_Opening);
            // 
            // mInsertPerson
            // 
            this.mInsertPerson.Image = global::VelbeTia.Properties.Resources.insert;
            this.mInsertPerson.Name = "mInsertPerson";
            this.mInsertPerson.Size = new System.Drawing.Size(251, 22);
            this.mInsertPerson.Text = "添加收货人";
            this.mInsertPerson.Click += new System.EventHandler(this.mInsertPerson_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(248, 6);
            // 
            // mUpdateInfo
            // 
            this.mUpdateInfo.Name = "mUpdateInfo";
            this.mUpdateInfo.Size = new System.Drawing.Size(251, 22);
            this.mUpdateInfo.Text = "修改基本信息";
            this.mUpdateInfo.Click += new System.EventHandler(this.mUpdateInfo_Click);
            // 
            // mRefreash
            // 
            this.mRefreash.Name = "mRefreash";
            this.mRefreash.Size = new System.Drawing.Size(251, 22);
            this.mRefreash.Text = "刷新";
            this.mRefreash.Click += new System.EventHandler(this.mRefreash_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(248, 6);
            // 
            // mExportExcel
            // 
            this.mExportExcel.Name = "mExportExcel";
            this.mExportExcel.Size = new System.Drawing.Size(251, 22);
            this.mExportExcel.Text = "表格导出到Excel";
            this.mExportExcel.Click += new System.EventHandler(this.mExportExcel_Click);
            // 
            // mImportExcel
            // 
            this.mImportExcel.Name = "mImportExcel";
            this.mImportExcel.Size = new System.Drawing.Size(251, 22);
            this.mImportExcel.Text = "表格导入从Excel";
            this.mImportExcel.Click += new System.EventHandler(this.mImportExcel_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(248, 6);
            // 
            // mDeleteSel
            // 
            this.mDeleteSel.Image = global::VelbeTia.Properties.Resources.delete;
            this.mDeleteSel.Name = "mDeleteSel";
            this.mDeleteSel.Size = new System.Drawing.Size(251, 22);
            this.mDeleteSel.Text = "删除选中";
            this.mDeleteSel.Click += new System.EventHandler(this.mDeleteSel_Click);
            // 
            // mDeleteList
            // 
            this.mDeleteList.Name = "mDeleteList";
            this.mDeleteList.Size = new System.Drawing.Size(251, 22);
            this.mDeleteList.Text = "删除当前列出所有条目";
            this.mDeleteList.Click += new System.EventHandler(this.mDeleteList_Click);
            // 
            // mDeleteNoRecent6M
            // 
            this.mDeleteNoRecent6M.Name = "mDeleteNoRecent6M";
            this.mDeleteNoRecent6M.Size = new System.Drawing.Size(251, 22);
            this.mDeleteNoRecent6M.Text = "删除最近6个月无入仓记录的条目";
            this.mDeleteNoRecent6M.Click += new System.EventHandler(this.mDeleteNoRecent6M_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(248, 6);
            // 
            // mSaveColWidthAndOrd
            // 
            this.mSaveColWidthAndOrd.Name = "mSaveColWidthAndOrd";
            this.mSaveColWidthAndOrd.Size = new System.Drawing.Size(251, 22);
            this.mSaveColWidthAndOrd.Text = "保存表格列宽和顺序";
            this.mSaveColWidthAndOrd.Click += new System.EventHandler(this.mSaveColWidthAndOrd_Click);
            // 
            // FormLocalPersonQuery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::VelbeTia.Properties.Resources.BackGround;
            this.ClientSize = new System.Drawing.Size(923, 564);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.panel1);
            this.MinimizeBox = false;
            this.Name = "FormLocalPersonQuery";
            this.Text = "小灰狼包裹家-本地收件人管理";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormLocalPersonQuery_FormClosing);
            this.Load += new System.EventHandler(this.FormLocalPersonQuery_Load);
            this.Shown += new System.EventHandler(this.FormLocalPersonQuery_Shown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelAdv.ResumeLayout(false);
            this.panelAdv.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.contextMenuStripGrid.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
