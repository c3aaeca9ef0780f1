/*
 * Query screen for sent packages. The filter controls are turned into a SQL WHERE clause, run
 * through PackageDAO.SearchBySQL and bound to the grid. The grid's context menu then changes the
 * state of, deletes or exports the selected rows. Nearly every action ends by calling
 * SeachByFilterAction again so the grid matches the database. Filter edits trigger it at once
 * unless ChangeFrozened is set, and RefreshOpened lets other forms rerun the search on an open
 * instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using RenvaNo.VALVOZOHelper;
using VelbeTia.DAO;

namespace VelbeTia
{
    public partial class FormSendPKGQuery : Form
    {
        /// <summary>
        /// While true, filter_Changed ignores change events, so several filters can be reset with a
        /// single search afterwards.
        /// </summary>
        internal bool ChangeFrozened = false;

        public FormSendPKGQuery()
        {
            InitializeComponent();

            //状态筛选与右键【设置状态】的子菜单
            filterState.Items.Add("不限状态");
            // filterState gets 不限状态 at index 0, then the state names in dictionary order; each
            // submenu item keeps its state key in Tag for mSetStateItem_Click.
            foreach (KeyValuePair<int, string> kv in SendPackage.PackageExpressState)
            {
                filterState.Items.Add(kv.Value);
                ToolStripMenuItem item = new ToolStripMenuItem(kv.Value);
                item.Tag = kv.Key;
                item.Click += new EventHandler(mSetStateItem_Click);
                mSetState.DropDownItems.Add(item);
            }
        }

        private void btSearch_Click(object sender, EventArgs e)
        {
            SeachByFilterAction();
        }

        private void btResetKey_Click(object sender, EventArgs e)
        {
            // Without the freeze, each of the three assignments could raise its change event and
            // start its own search.
            ChangeFrozened = true;
            filterKey.Text = "";
            filterCompany.SelectedIndex = -1;
            filterState.SelectedIndex = -1;
            ChangeFrozened = false;

            SeachByFilterAction();
        }

        private void filter_Changed(object sender, EventArgs e)
        {
            if (!ChangeFrozened) SeachByFilterAction();
        }

        internal void SeachByFilterAction()
        {
            // Each active filter is added to condition through FilterParam.JoinCondition for the
            // configured database type.
            string condition = string.Empty;

            try
            {
                //物流公司
                string fVal = filterCompany.Text.Trim();
                // The company filter is skipped when empty or when the 不限物流公司 entry is chosen,
                // detected by its 不限 substring.
                if (fVal.Length > 0 && fVal.IndexOf("不限") < 0)
                {
                    FilterParam paramCom = new FilterParam(SendPackage.F_EXPRESS, fVal,
                        FilterParam.FieldType.String, FilterParam.SQLOperator.Equal, "or");
                    condition = paramCom.JoinCondition(condition, VALVOZOConst.DataBaseType);
                }

                //状态
                int iState = SendPackage.TranslateExpressState(filterState.Text);
                // Only a translated value above -1 adds a state filter.
                if (iState > -1)
                {
                    FilterParam paramState = new FilterParam(SendPackage.F_STATE, iState.ToString(),
                        FilterParam.FieldType.Number, FilterParam.SQLOperator.Equal, "or");
                    condition = paramState.JoinCondition(condition, VALVOZOConst.DataBaseType);
                }

                //关键词：单号、收货人（含简码）、电话
                fVal = filterKey.Text.Trim();
                if (fVal != "")
                {
                    // One keyword is matched with Contains against all four fields in fieldsArr.
                    string[] fieldsArr = new string[] { SendPackage.F_EXPRESSNO, SendPackage.F_RECEIVER, SendPackage.F_PINYINCODE, SendPackage.F_PHONE };
                    FilterParam paramKey = new FilterParam(fieldsArr, fVal,
                        FilterParam.FieldType.String, FilterParam.SQLOperator.Contains, "or");
                    condition = paramKey.JoinCondition(condition, VALVOZOConst.DataBaseType);
                }

                //管理员查本单位，其他人只查自己的
                string sOwner;
                // A scope is always added: managers see rows with their CompanyID, everyone else
                // only rows with their UserID.
                if (UserInfo.LEVEL_MANAGE == VALVOZOConst.LoginUser.LoginLevel)
                    sOwner = string.Format("{0}={1}", SendPackage.F_COMPANYID, VALVOZOConst.LoginUser.CompanyID);
                else
                    sOwner = string.Format("{0}={1}", SendPackage.F_USERID, VALVOZOConst.LoginUser.UserID);
                // User filters come first, joined to the scope with and; with no filters the WHERE
                // clause is only the scope, such as the user-id field equal to the login UserID.
                if (condition != "") sOwner = condition + " and " + sOwner;

                // Rows come newest first, by descending F_PACKAGEID.
                string sqlSearch = string.Format("select * from {0} where {1} order by {2} desc", SendPackage.DB_TABLENAME, sOwner, SendPackage.F_PACKAGEID);

                this.Cursor = Cursors.WaitCursor;

                DataSet dsPackage = PackageDAO.SearchBySQL(sqlSearch);

                // Columns are generated from the first table of the DataSet, then renamed through
                // DictFieldName. The pinyin-code and company-id columns must be present, because a
                // missing name makes the Visible assignment throw and the catch shows the error.
                dataGridView1.AutoGenerateColumns = true;
                dataGridView1.DataSource = dsPackage;
                dataGridView1.DataMember = dsPackage.Tables[0].TableName;

                tsslSearchCount.Text = dsPackage.Tables[0].Rows.Count.ToString();
                tsslMessage.Text = tsslSearchCount.Text == "0" ? "没有查询到符合条件的记录！" : "查询结束!";

                //列名翻译
                foreach (DataGridViewColumn col in dataGridView1.Columns)
                {
                    if (SendPackage.DictFieldName.ContainsKey(col.DataPropertyName))
                        col.HeaderText = SendPackage.DictFieldName[col.DataPropertyName];
                }
                dataGridView1.Columns[SendPackage.F_PINYINCODE].Visible = false;
                dataGridView1.Columns[SendPackage.F_COMPANYID].Visible = false;

                // The total comes from SendPackageDAO.CountAll and does not depend on the filters.
                tsslSystemCount.Text = SendPackageDAO.CountAll().ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show("查询异常:" + ex.Message + ",如果是升级后第一次运行,请重启一次软件！\n也可以通过点击【工具】-【修复数据库】修复，如问题依然出现，请主动联系小灰狼客服！");
            }

            // Placed after the try/catch, so the cursor is restored whether the search succeeded
            // or threw.
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 新寄、揽收之后刷新打开着的代寄包裹查询
        /// </summary>
        internal static void RefreshOpened()
        {
            // If several instances are open, only the last one in Application.OpenForms is
            // refreshed.
            FormSendPKGQuery opened = null;
            foreach (Form form in Application.OpenForms)
            {
                if (form is FormSendPKGQuery) opened = (FormSendPKGQuery)form;
            }
            if (opened != null) opened.SeachByFilterAction();
        }

        private void FormSendPKGQuery_VisibleChanged(object sender, EventArgs e)
        {
            //打开或从菜单再次打开时刷新（新寄、揽收之后）
            if (this.Visible) SeachByFilterAction();
        }

        private void filterCompany_Enter(object sender, EventArgs e)
        {
            //已经加载过了
            if (filterCompany.Items.Count > 0) return;

            // Companies are read from the database only on first focus. 不限物流公司 is added last, and
            // the search ignores it because it contains 不限.
            filterCompany.Items.AddRange(SendPackageDAO.LoadExpressCompany());
            filterCompany.Items.Add("不限物流公司");
        }

        private List<string> selectedIDs()
        {
            List<string> idlst = new List<string>();
            for (int i = 0; i < dataGridView1.SelectedRows.Count; i++)
            {
                // Collects the F_PACKAGEID cell of each selected row as text, for Set2State and
                // DeleteByPackageID.
                idlst.Add(dataGridView1.SelectedRows[i].Cells[SendPackage.F_PACKAGEID].Value.ToString());
            }
            return idlst;
        }

        private void mSetStateItem_Click(object sender, EventArgs e)
        {
            // Tag holds the state key set in the constructor, so the cast to int matches.
            setExpressState((int)((ToolStripMenuItem)sender).Tag);
        }

        internal void setExpressState(int state)
        {
            List<string> idlst = selectedIDs();
            if (idlst.Count == 0) return; //没有

            string sMsg;
            // A negative count means failure, explained by sMsg; otherwise the count and the state
            // name are reported and the grid is queried again.
            int rowEffect = SendPackageDAO.Set2State(idlst, state, out sMsg);
            if (rowEffect < 0)
            {
                MessageBox.Show(sMsg, "设置状态");
                return;
            }

            MessageBox.Show(string.Format("{0}条记录设置\"{1}\"成功了！", rowEffect, SendPackage.PackageExpressState[state]), "设置状态");

            SeachByFilterAction();
        }

        private void mDeleteSel_Click(object sender, EventArgs e)
        {
            List<string> lstIDs = selectedIDs();
            if (lstIDs.Count == 0) return;

            DialogResult delConfirm = MessageBox.Show(string.Format("确认要删除选中的 {0} 个条目吗？(删除无法找回)", lstIDs.Count), "删除选中确认", MessageBoxButtons.YesNo);
            if (delConfirm != DialogResult.Yes) return;

            // The ids are joined with commas, for example 12,15,20, and passed with the login
            // user.
            int rowEffect = SendPackageDAO.DeleteByPackageID(string.Join(",", lstIDs.ToArray()), VALVOZOConst.LoginUser);

            MessageBox.Show(string.Format("{0}条记录删除成功了！", rowEffect), "删除");

            SeachByFilterAction();
        }

        private void mExportExcel_Click(object sender, EventArgs e)
        {
            ExcelHelper.setDotColumnName(new string[] { "物流单号", "收货电话", "寄件人电话" });
            // The same two columns hidden in the grid are hidden in the export.
            ExcelHelper.setHiddenColumnList(new List<string> { SendPackage.F_PINYINCODE, SendPackage.F_COMPANYID });
            ExcelHelper.Export2Excel(dataGridView1, "代寄包裹", true, false);
        }

        private void mRefreash_Click(object sender, EventArgs e)
        {
            SeachByFilterAction();
        }

        private void contextMenuStripGrid_Opening(object sender, CancelEventArgs e)
        {
            // Both actions work on the selection, so they are disabled when no row is selected.
            mSetState.Enabled = dataGridView1.SelectedRows.Count > 0;
            mDeleteSel.Enabled = dataGridView1.SelectedRows.Count > 0;
        }

        /// <summary>
        /// 状态列显示为中文
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Null and DBNull cells are skipped before the int cast below.
            if (e.Value == null || e.Value == DBNull.Value) return;

            // The cast needs the state column to hold Int32 values; numbers with no entry in
            // PackageExpressState are shown unchanged.
            if (SendPackage.F_STATE == dataGridView1.Columns[e.ColumnIndex].DataPropertyName
                && SendPackage.PackageExpressState.ContainsKey((int)e.Value))
            {
                e.Value = SendPackage.PackageExpressState[(int)e.Value];
                e.FormattingApplied = true;
            }
        }
    }
}
