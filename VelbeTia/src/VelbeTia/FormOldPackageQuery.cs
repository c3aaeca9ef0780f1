/*
 * Searches the OldPackage table and shows the results in a grid. SeachByFilterAction turns the
 * filter controls (a date range on sign or entry date, courier company, and a keyword with field
 * checkboxes) into a WHERE clause. It then runs the query, binds the DataSet to the grid and
 * updates the status counts. Nearly every handler ends by calling it, so any reset, filter change
 * or row action re-queries. Row actions read package IDs from the selected or listed rows and pass
 * them to OldPackageDAO. The shared flag VALVOZOConst.MsgPackageNeedRefresh triggers a re-query
 * when this form paints or the mouse moves over the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RenvaNo;
using RenvaNo.VALVOZOHelper;
using VelbeTia.DAO;
using VelbeTia.Properties;

namespace VelbeTia
{
    public partial class FormOldPackageQuery : Form
    {
        /// <summary>
        /// While true, the filter-change handlers skip searching, so code can set several controls
        /// without a query for each change.
        /// </summary>
        internal bool ChangeFrozened = false;

        public FormOldPackageQuery()
        {
            InitializeComponent();
            // Called once the grid exists; pairs with GridRightClick.Reselect in
            // contextMenuStripGrid_Opening.
            GridRightClick.KeepSelection(dataGridView1);
        }

        /// <summary>
        /// Text of the most recent search SQL; tmSystemOp_Click offers it as the default command
        /// text.
        /// </summary>
        internal string LastSql;
        /// <summary>
        /// Clears all filters and searches. The company list is emptied as well, so
        /// filterCompany_Enter reloads it the next time the box gets focus. Setting SelectedIndex
        /// and Text can raise their change handlers, which search while ChangeFrozened is false, so
        /// one reset may query more than once.
        /// </summary>
        private void btResetKey_Click(object sender, EventArgs e)
        {
            filterCompany.SelectedIndex = -1;
            filterCompany.Items.Clear();
            filterKey.Text = "";
            
            dateTimeFrom.Checked = false;
            dateTimeEnd.Checked = false;

            SeachByFilterAction();
        }

        /// <summary>
        /// Searches on change unless ChangeFrozened is set.
        /// </summary>
        private void filterSate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!ChangeFrozened) SeachByFilterAction();
        }

        private void btSearch_Click(object sender, EventArgs e)
        {
            SeachByFilterAction();
        }

        /// <summary>
        /// Builds the condition string filter by filter. Each JoinCondition call receives the
        /// condition so far and its result replaces it, so the order of the blocks below is the
        /// order of the clauses.
        /// </summary>
        private void SeachByFilterAction()
        {
            string condition = string.Empty;

            try
            {
                string fVal = null;

                // The date filter applies only if at least one picker's checkbox is ticked;
                // rbSignDate picks SignTime, otherwise EnterDate.
                if (dateTimeEnd.Checked || dateTimeFrom.Checked) 
                {
                    string dateSign = rbSignDate.Checked ? "SignTime" : "EnterDate";

                    if (dateTimeFrom.Checked)
                    {
                        // Formatting to yyyy-MM-dd drops the time, so the lower bound is midnight
                        // at the start of the chosen day.
                        string start = dateTimeFrom.Value.ToString("yyyy-MM-dd");
                        RenvaNo.VALVOZOHelper.FilterParam paramFrom = new FilterParam(dateSign, start,
                            FilterParam.FieldType.DateTime,
                            FilterParam.SQLOperator.GreaterOrEqual, "or");
                        condition = paramFrom.JoinCondition(condition, VALVOZOConst.DataBaseType);
                    }

                    if (dateTimeEnd.Checked)
                    {
                        // One day is added so the bound is midnight after the chosen day; with
                        // LessOrEqual, times later on the chosen day still match.
                        string end = dateTimeEnd.Value.AddDays(1).ToString("yyyy-MM-dd");
                        RenvaNo.VALVOZOHelper.FilterParam paramTo = new FilterParam(dateSign, end,
                            FilterParam.FieldType.DateTime,
                            FilterParam.SQLOperator.LessOrEqual, "or");

                        condition = paramTo.JoinCondition(condition, VALVOZOConst.DataBaseType);
                    }
                    //enterdate是null肯定不能用到这里
                    condition += string.Format(" and {0} is not null ", dateSign);
                }

                //物流公司
                fVal = filterCompany.Text.Trim();
                // The "不限物流公司" entry added in filterCompany_Enter contains "不限", so picking it
                // means no company filter. An empty box also means none.
                if (fVal.IndexOf("不限") > -1) fVal = "";
                if (fVal != "")
                {
                    RenvaNo.VALVOZOHelper.FilterParam paramCom = new FilterParam("ExpressCompany", fVal,
                        FilterParam.FieldType.String,
                        FilterParam.SQLOperator.Equal, "or");
                    condition = paramCom.JoinCondition(condition, "sqlserver");
                }


                //关键词
                fVal = filterKey.Text.Trim();
                if (fVal != "")
                {
                    // One slot per searchable column; slots for unticked options stay empty
                    // strings, and the keyword is matched with Contains joined by "or".
                    string[] fieldsArr = new string[] { "", "", "", "","" };
                    // If no field box is ticked, all three are ticked again on screen too, so the
                    // keyword searches every field and the user sees that.
                    if (!ckSearchExpNo.Checked && !ckSearchPhone.Checked && !ckSearchReceiver.Checked) //如果都没选中则操作本身全部
                    {
                        ckSearchExpNo.Checked = true;
                        ckSearchPhone.Checked = true;
                        ckSearchReceiver.Checked = true;
                    }
                    //快递单号
                    if (ckSearchExpNo.Checked) fieldsArr[0] = "ExpressNO";
                    //收货人姓名
                    if (ckSearchReceiver.Checked) 
                    {
                        // Receiver search also covers PinYinCode, the hidden column beside the
                        // name.
                        fieldsArr[1] = "Receiver";
                        fieldsArr[2] = "PinYinCode";
                    }
                    //收货人电话
                    if (ckSearchPhone.Checked) fieldsArr[3] = "Phone";

                    // A keyword of exactly five characters, e.g. "12345", also searches FetchCode;
                    // "1234" or "123456" does not.
                    if (fVal.Length == 5) fieldsArr[4] = "FetchCode";//只限5位长度才查找取件码

                    RenvaNo.VALVOZOHelper.FilterParam paramKey = new FilterParam(fieldsArr, fVal,
                        FilterParam.FieldType.String,
                        FilterParam.SQLOperator.Contains, "or");

                    condition = paramKey.JoinCondition(condition, "sqlserver");
                }
                

                //组合sql语句
                string sqlSearch = string.Empty;

                // Manage-level users see every row for their CompanyID; other users only rows with
                // their own UserID. Either way the newest PackageId comes first.
                if (UserInfo.LEVEL_MANAGE == VALVOZOConst.LoginUser.LoginLevel)
                {
                    //经理级别就不限定操作员了
                    if (condition != "") sqlSearch = string.Format("select * from OldPackage where {0} and {1}={2}  order by PackageId desc", condition, "CompanyID", VALVOZOConst.LoginUser.CompanyID);
                    else sqlSearch = string.Format("select * from OldPackage where {0}={1} order by PackageId desc", "CompanyID", VALVOZOConst.LoginUser.CompanyID);
                }
                else { 
                    if (condition != "") sqlSearch = string.Format("select * from OldPackage where {0} and {1}={2}  order by PackageId desc", condition, "UserID", VALVOZOConst.LoginUser.UserID);
                    else sqlSearch = string.Format("select * from OldPackage where {0}={1} order by PackageId desc", "UserID", VALVOZOConst.LoginUser.UserID);
                }

                this.Cursor = Cursors.WaitCursor;

                // Stored before the query runs, so it holds this text even if the query throws.
                LastSql = sqlSearch;

                DataSet dsPackage = PackageDAO.SearchBySQL(sqlSearch);

                Console.WriteLine(sqlSearch);

                dataGridView1.AutoGenerateColumns = true;
                // With AutoGenerateColumns, one column is created per returned field;
                // DataColsNameTranslate then renames and hides them by name.
                dataGridView1.DataSource = dsPackage;
                dataGridView1.DataMember = dsPackage.Tables[0].TableName;

                tsslSearchCount.Text = dsPackage.Tables[0].Rows.Count.ToString();

                // Compares against the count text set on the line above.
                if (tsslSearchCount.Text == "0")
                {
                    tsslMessage.Text = "没有查询到符合条件的记录！";
                }
                else
                {
                    tsslMessage.Text = "查询结束!";

                    // For the user name "siteadmin" the executed SQL is appended to the status
                    // message.
                    if (VALVOZOConst.LoginUser.UserName == "siteadmin")
                        tsslMessage.Text += sqlSearch;
                }

                DataColsNameTranslate();

                this.Text = string.Format("ixdanor-历史已签收包裹查询-仅保留入仓不超过3个月的包裹记录");

                statusStrip1.Refresh();

                // The total is counted by the login UserID alone, also for manage-level users
                // whose search is by CompanyID.
                tsslSystemCount.Text = OldPackageDAO.CountAll(VALVOZOConst.LoginUser.UserID).ToString();

            }
            catch (Exception ex)
            {
                // Any failure while building, querying or binding ends here; the cursor is reset
                // below in either case.
                MessageBox.Show("查询异常:" + ex.Message + ",如果是升级后第一次运行,请重启一次软件！\n也可以通过点击【工具】-【修复数据库】修复，如问题依然出现，请主动联系小灰狼客服！");
            }

            this.Cursor = Cursors.Default;
        }


        /// <summary>
        /// 数据表的列名翻译
        /// </summary>
        private void DataColsNameTranslate()
        {
            // Columns are looked up by name. A missing one throws, which skips the remaining
            // header changes, but the saved layout is still loaded after the catch.
            try
            {
                dataGridView1.Columns["PackageId"].HeaderText = "包裹ID";
                dataGridView1.Columns["ExpressCompany"].HeaderText = "物流公司";
                dataGridView1.Columns["ExpressNO"].HeaderText = "物流单号";
                dataGridView1.Columns["Receiver"].HeaderText = "收货人";
                dataGridView1.Columns["PinYinCode"].Visible = false;
                dataGridView1.Columns["Phone"].HeaderText = "收货人电话";
                dataGridView1.Columns["SignTime"].HeaderText = "签收时间";
                dataGridView1.Columns["Shelf"].HeaderText = "货架";
                dataGridView1.Columns["FeeState"].Visible = false;
                dataGridView1.Columns["FeeSum"].HeaderText = "代收费";
                dataGridView1.Columns["EnterDate"].HeaderText = "入仓日期";
                dataGridView1.Columns["State"].HeaderText = "签收状态";
                dataGridView1.Columns["Messaged"].HeaderText = "短信通知";
                dataGridView1.Columns["Remark"].HeaderText = "备注";
                dataGridView1.Columns["Operator"].HeaderText = "入库员";
                dataGridView1.Columns["FetchCode"].HeaderText = "取件码";
                dataGridView1.Columns["CompanyID"].Visible = false;
                dataGridView1.Columns["UserID"].HeaderText = "站点名";
            }
            catch
            {
                MessageBox.Show("软件运行遇到意外问题，可能是新版本兼容问题,请点击菜单：【工具】-【修复数据库】 后重启软件！\n如果问题依然出现，请主动联系小灰狼客服！");
            }

            // The user's saved widths and order are applied after renaming, keyed by the form
            // Name; FormClosing and mSaveWidthAndOrd_Click save under the same key.
            VALVOZOConst.LoadUserGridViewConfig(this.Name, dataGridView1);
        }

        /// <summary>
        /// Every keystroke in the keyword box runs a full search unless ChangeFrozened is set.
        /// </summary>
        private void filterKey_TextChanged(object sender, EventArgs e)
        {
            if (!ChangeFrozened) SeachByFilterAction();
        }


        private void filterCompany_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(!ChangeFrozened) SeachByFilterAction();
        }

        /// <summary>
        /// On first display, clears the keyword and both date checkboxes with ChangeFrozened set,
        /// so these changes do not each trigger a search.
        /// </summary>
        private void FormOldPackageQuery_Shown(object sender, EventArgs e)
        {
            ChangeFrozened = true;
            filterKey.ResetText();
            dateTimeFrom.Checked = false;
            dateTimeEnd.Checked = false;
            ChangeFrozened = false;
        }

        /// <summary>
        /// Loads companies on first focus. Once loaded, the list holds the companies plus the final
        /// "不限物流公司" entry, so more than one item means it is already filled. btResetKey_Click and
        /// btAllCompany_Click clear it to force a reload.
        /// </summary>
        private void filterCompany_Enter(object sender, EventArgs e)
        {
            //如果不为1则说明已经加载过了
            if (filterCompany.Items.Count > 1) return;

            string[] arrCompany= PackageDAO.LoadExpressCompany();
            filterCompany.Items.AddRange(arrCompany);
            filterCompany.Items.Add("不限物流公司");
        }

        /// <summary>
        /// After Clear the entry is not found, so IndexOf returns -1 and the box ends up with no
        /// selection; SeachByFilterAction treats empty company text as no filter.
        /// </summary>
        private void btAllCompany_Click(object sender, EventArgs e)
        {
            filterCompany.Items.Clear();
            filterCompany.SelectedIndex = filterCompany.Items.IndexOf("不限物流公司");
        }

        /// <summary>
        /// Columns in lstDontCareFields are hidden in the export. The names returned by the column
        /// chooser are added to them; null means the chooser was cancelled and nothing is exported.
        /// </summary>
        private  void mExportExcel_Click(object sender, EventArgs e)
        {
            //根据用户的配置不导出无用的列，但需要导出状态、拼音、公司id、操作者id、制定展示的列列表
            List<string> lstDontCareFields = new List<string> { "FeeState", "PinYinCode", "CompanyID", "UserID"};

            List<string> leftShowFields = FormChooseCols.ChooseColumnNOChecks(this.Name + dataGridView1.Name, dataGridView1, false, "勾选需要导出的数据列");

            if (leftShowFields == null) return;

            if (leftShowFields.Count > 0)
            {
                lstDontCareFields.AddRange(leftShowFields);
            }

            // These three header names are handed to ExcelHelper.setDotColumnName before export.
            ExcelHelper.setDotColumnName(new string[] { "物流单号", "手机号","收货电话"});
            ExcelHelper.setHiddenColumnList(lstDontCareFields);

            // A "$序列" entry among the hidden names turns off the serial-number column.
            bool withSerial = !lstDontCareFields.Contains("$序列");//用户选中的不含序列我就不要序列

            // The last argument is true only for the "siteadmin" user.
            ExcelHelper.Export2Excel(dataGridView1,"历史包裹", withSerial, VALVOZOConst.LoginUser.UserName == "siteadmin");
        }

        /// <summary>
        /// Prefills the input with the first selected row's Remark; DBNull becomes an empty string
        /// there. Cancel or empty input aborts. The first cell of each selected row is taken as its
        /// ID.
        /// </summary>
        private void mSetRemark_Click(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedRows.Count == 0) return; //没有

            string oldRemark = dataGridView1.SelectedRows[0].Cells["Remark"].Value.ToString();

            string remarkSet = FormInputBox.ShowInputBox("设置备注", "请输入要备注的内容：",oldRemark);

            if (remarkSet == null ||remarkSet =="") return;

            int rowEffect = 0;
            string idSel = string.Empty;
            List<string> idlst = new List<string>();

            for (int i = 0; i < dataGridView1.SelectedRows.Count; i++)
            {
                idSel = dataGridView1.SelectedRows[i].Cells[0].Value.ToString();

                Console.WriteLine("Row" + i.ToString() + "-ID=" + idSel);

                idlst.Add(idSel);

            }

            rowEffect = OldPackageDAO.UpdateRemark(idlst, remarkSet);

            MessageBox.Show(string.Format("{0}条记录设置备注成功！", rowEffect), "设置备注");

            SeachByFilterAction();
        }

        /// <summary>
        /// Applies the given state to every selected row by ID, reports the count with the state's
        /// Chinese name, then searches again.
        /// </summary>
        private void setExpressState(Package.ExpressState state)
        {
            if (dataGridView1.SelectedRows.Count == 0) return; //没有

            int rowEffect = 0;
            string idSel = string.Empty;
            List<string> idlst = new List<string>();

            for (int i = 0; i < dataGridView1.SelectedRows.Count; i++)
            {
                idSel = dataGridView1.SelectedRows[i].Cells[0].Value.ToString();
                idlst.Add(idSel);
            }

            rowEffect = OldPackageDAO.UpdateSignedByIDs(idlst, state);

            MessageBox.Show(string.Format("{0}条记录设置\"{1}\"成功了！", rowEffect, Package.TranslateState2Chinese((int)state)), "设置签收状态");

            SeachByFilterAction();
        }

        /// <summary>
        /// Moves the selected rows to the problem-package table by ID, reports the count and
        /// searches again.
        /// </summary>
        private void mSetStateExcepted_Click(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedRows.Count == 0) return; //没有

            string idSel = string.Empty;
            List<string> idlst = new List<string>();

            for (int i = 0; i < dataGridView1.SelectedRows.Count; i++)
            {
                idSel = dataGridView1.SelectedRows[i].Cells[0].Value.ToString();
                idlst.Add(idSel);
            }

            int movedCount = OldPackageDAO.MoveToProblemPackage(idlst);

            MessageBox.Show(movedCount + "个历史签收包裹转为问题件，请到【包裹查询】中根据单号查询转回问题件！");

            SeachByFilterAction();

            // Raises the shared refresh flag for other forms; this form's own Paint and MouseMove
            // handlers also read and clear it.
            VALVOZOConst.MsgPackageNeedRefresh = true;
        }


        /// <summary>
        /// Deletes in batches of comma-joined IDs. A call is made when i % 50 == 0 or at the last
        /// index, so 120 IDs go as batches of 1, 50, 50 and 19. Only positive return counts are
        /// added to the total.
        /// </summary>
        private void deleteByIDList(List<string> lstIDs)
        {
            int rowEffect = 0;

            if (lstIDs.Count == 0) return; // 没有需要处理的行

            string idCommaSel = string.Empty;

            int delRows = 0;

            for (int i = 0; i < lstIDs.Count; i++)
            {
                delRows = 0;
                if (idCommaSel.Length > 0) idCommaSel = idCommaSel + "," + lstIDs[i].ToString();
                else idCommaSel = lstIDs[i].ToString();

                if (i % 50 == 0 || i == lstIDs.Count - 1)
                {

                    delRows = OldPackageDAO.DeleteByPackageIDs(idCommaSel, VALVOZOConst.LoginUser);

                    if (delRows > 0) rowEffect += delRows;

                    idCommaSel = "";
                }
            }

            MessageBox.Show(string.Format("{0}条记录删除成功了！", rowEffect), "删除");

            SeachByFilterAction();
        }

        /// <summary>
        /// Takes IDs from the PackageId column of the selected rows and deletes only after a Yes in
        /// the confirmation.
        /// </summary>
        private void mDeleteSel_Click(object sender, EventArgs e)
        {
            List<string> lstIDs = new List<string>();
            for (int i = 0; i < dataGridView1.SelectedRows.Count; i++)
            {
                lstIDs.Add(dataGridView1.SelectedRows[i].Cells["PackageId"].Value.ToString());
            }

            if (lstIDs.Count > 0)
            {
                DialogResult delConfirm = MessageBox.Show(string.Format("确认要删除选中的 {0} 个条目吗？(删除无法找回)", lstIDs.Count), "删除选中确认", MessageBoxButtons.YesNo);
                if (delConfirm == DialogResult.Yes) deleteByIDList(lstIDs);
            }
        }

        /// <summary>
        /// Takes every row currently listed; the grid allows no new-row placeholder, so each row is
        /// a real record.
        /// </summary>
        private void mDeleteList_Click(object sender, EventArgs e)
        {
            List<string> lstIDs = new List<string>();
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                lstIDs.Add(dataGridView1.Rows[i].Cells["PackageId"].Value.ToString());
            }

            if (lstIDs.Count > 0)
            {
                DialogResult delConfirm = MessageBox.Show(string.Format("确认要删除列出的 {0} 个条目吗？(删除无法找回)", lstIDs.Count), "删除列出确认", MessageBoxButtons.YesNo);
                if (delConfirm == DialogResult.Yes)
                {
                    deleteByIDList(lstIDs);
                }
            }
        }

        /// <summary>
        /// Every item is disabled first, then re-enabled by state. Refresh and export are always
        /// enabled; delete-list and save-layout need rows; delete-selected and problem-package also
        /// need a selection.
        /// </summary>
        private void contextMenuStripGrid_Opening(object sender, CancelEventArgs e)
        {
            GridRightClick.Reselect(dataGridView1);
            for (int i = 0; i < contextMenuStripGrid.Items.Count; i++)
            {
                contextMenuStripGrid.Items[i].Enabled = false;
            }

            // The SQL command item is enabled and shown only for the "siteadmin" user.
            if (VALVOZOConst.LoginUser.UserName == "siteadmin")
            {
                tmSystemOp.Enabled = true;
                tmSystemOp.Visible = true;
            }
            //非管理员无权删除
            if (VALVOZOConst.LoginUser.LoginLevel != UserInfo.LEVEL_MANAGE)
            {
                mDeleteList.Visible = false;
                mDeleteSel.Visible = false;
                tsDelSeparator7.Visible = false;
            }

            mRefreash.Enabled = true;
            mExportExcel.Enabled = true;

            if (dataGridView1.RowCount > 0)
            {
                mDeleteList.Enabled = true;
                

                if (dataGridView1.SelectedRows.Count > 0)
                {
                    mDeleteSel.Enabled = true;
                    mSetStateExcepted.Enabled = true;
                }

                mSaveWidthAndOrd.Enabled = true;
            }
        }

        private void mRefreash_Click(object sender, EventArgs e)
        {
            SeachByFilterAction();
        }


        /// <summary>
        /// 数据显示结果数据绑定完成后【单元格格式化】设置状态的列显示
        /// 结合Package.TranslateMessageState2Chinese 使用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Null and empty values are left as they are; DBNull gives an empty string, so
            // database nulls are skipped too.
            if (e.Value == null || e.Value.ToString().Length == 0) return;

            //短信信息
            if ("Messaged" == dataGridView1.Columns[e.ColumnIndex].DataPropertyName)
            {
                // Messaged and State values are cast to int for translation, so those columns must
                // hold integers.
                e.Value = Package.TranslateMessageState2Chinese((int)e.Value);
            }
            else if ("State" == dataGridView1.Columns[e.ColumnIndex].DataPropertyName)
            {
                e.Value = Package.TranslateState2Chinese((int)e.Value);
            }
            else if ("UserID" == dataGridView1.Columns[e.ColumnIndex].DataPropertyName)
            {
                // The current user's own ID shows their name. Other IDs are looked up in
                // VALVOZOConst.CompanyUsers and the cell turns light green to mark records of
                // other users.
                if (e.Value.ToString() == VALVOZOConst.LoginUser.UserID.ToString())
                {
                    e.Value = VALVOZOConst.LoginUser.UserName;
                }
                else
                {
                    e.Value = VALVOZOConst.CompanyUsers[e.Value.ToString()];

                    e.CellStyle.BackColor = Color.LightGreen;
                }
            }
        }

        /// <summary>
        /// Unticking both picker checkboxes removes the date filter before searching.
        /// </summary>
        private void btALLDate_Click(object sender, EventArgs e)
        {
            dateTimeFrom.Checked = false;
            dateTimeEnd.Checked = false;
            SeachByFilterAction();
        }

        //实现隔行变色
        private void dataGridView1_Paint(object sender, PaintEventArgs e)
        {
            // Sets the alternating row colour on every paint of the grid.
            dataGridView1.AlternatingRowsDefaultCellStyle.BackColor =Color.AliceBlue;
       }


        private void FormOldPackageQuery_Load(object sender, EventArgs e)
        {
            // A negative day count means auto-archiving is off; otherwise the count is shown in
            // the tip text. The link opens FormUserConfig.
            if (VALVOZOConst.iOldPackageDays < 0)
                LableTips.Text = string.Format("当前系统未开启包裹自动归整，自动归整减少了在处理包裹量有利于系统运行顺畅！【点击我去开启】", VALVOZOConst.iOldPackageDays);
            else LableTips.Text = string.Format("当前系统已经开启包裹自动归整，超过{0}天已签收将自动规整为历史包裹！【点击我去设置】", VALVOZOConst.iOldPackageDays);

        }

        private void filterTabState_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Does nothing while ChangeFrozened is set; otherwise resets, which already searches,
            // and then searches again.
            if (ChangeFrozened) return;

            btResetKey_Click(sender, e);

            SeachByFilterAction();
        }

        private void btAll_Click(object sender, EventArgs e)
        {
            btResetKey_Click(sender, e);
        }

        private void FormOldPackageQuery_Paint(object sender, PaintEventArgs e)
        {
            // Clears the shared flag before searching, so the refresh runs once per raise.
            if (VALVOZOConst.MsgPackageNeedRefresh)
            {
                VALVOZOConst.MsgPackageNeedRefresh = false;
                SeachByFilterAction();
            }
        }

        private void dataGridView1_MouseMove(object sender, MouseEventArgs e)
        {
            // Same check as the Paint handler, so moving the mouse over the grid also picks up a
            // pending refresh.
            if (VALVOZOConst.MsgPackageNeedRefresh)
            {
                VALVOZOConst.MsgPackageNeedRefresh = false;
                SeachByFilterAction();
            }
        }

        private void btSetMenu_Click(object sender, EventArgs e)
        {
            //设置表格
            contextMenuStripGrid.Show(this.panelSearch,new Point(btSetMenu.Left,btSetMenu.Top+btSetMenu.Height));
        }

        private void FormOldPackageQuery_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saves the current column widths and order on close, under the same key used when
            // loading.
            VALVOZOConst.SaveUserGridViewConfig(this.Name, dataGridView1);
        }

        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            // Runs only when the code display is enabled and a row is selected.
            if (!VALVOZOConst.IsQRCodeNeeded || dataGridView1.SelectedRows.Count == 0) { return; }

            // The selected express number is kept in the image box's Tag.
            imageBoxCode.Tag = dataGridView1.SelectedRows[0].Cells["ExpressNO"].Value.ToString();

            // Shows the first selected row as company(number)receiver-phone.
            txtSelectInfo.Text = string.Format("{0}({1}){2}-{3}", dataGridView1.SelectedRows[0].Cells["ExpressCompany"].Value.ToString(), dataGridView1.SelectedRows[0].Cells["ExpressNO"].Value.ToString(), dataGridView1.SelectedRows[0].Cells["Receiver"].Value.ToString(), dataGridView1.SelectedRows[0].Cells["Phone"].Value.ToString());
        }

        /// <summary>
        /// KeyPreview is on, so the form sees F5 and F3 before the focused control. F5 searches and
        /// then selects the keyword text; F3 only focuses it.
        /// </summary>
        private void FormOldPackageQuery_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                SeachByFilterAction();
                filterKey.Focus();
                filterKey.SelectAll();
            }

            if (e.KeyCode == Keys.F3)
            {
                filterKey.Focus();
                filterKey.SelectAll();
            }
        }

        private void tmPackageProperty_Click(object sender, EventArgs e)
        {
        }

        private void dataGridView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }

        private void filterShelf_TextChanged(object sender, EventArgs e)
        {
            SeachByFilterAction();
        }

        private void mSaveWidthAndOrd_Click(object sender, EventArgs e)
        {
            VALVOZOConst.SaveUserGridViewConfig(this.Name, dataGridView1);

            MessageBox.Show("当前表格列宽和列顺序已保存（列标题可鼠标拖动和宽度调整）");
        }


        private void tmSystemOp_Click(object sender, EventArgs e)
        {
            // Prefills the input with LastSql.
            string cmdTxt = FormInputBox.ShowInputBox("input", "输入命令行SQL",LastSql);

            if (string.IsNullOrEmpty(cmdTxt)) return;

            // The test is case-sensitive: only text containing lowercase "select " takes the query
            // path, and anything else is run through ExecuteSQLNoTrans.
            if (cmdTxt.Contains("select "))
            {
                  //执行查询
                VelbeTia.DB.DbAccess.ExecuteSQLForQuery(cmdTxt);
            }
            else
            {
                //执行
                VelbeTia.DB.DbAccess.ExecuteSQLNoTrans(cmdTxt);
            }
        }

        private void LableTips_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The config dialog is shown modally and disposed when it closes.
            FormUserConfig frmConfig = new FormUserConfig();
            using (frmConfig) frmConfig.ShowDialog();
        }

        private void tsslSystemCount_Click(object sender, EventArgs e)
        {

        }

        private void label2_Click(object sender, EventArgs e)
        {

        }


    }
}
