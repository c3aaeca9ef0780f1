/*
 * Searches the package table from the filter controls, shows the matches in a grid, and applies
 * bulk edits, messages, transfers and deletes to the selected rows through a context menu.
 * SeachByFilterAction is the hub: the filter change handlers, buttons, F5 and every bulk action
 * finish by calling it, and it rebuilds the SQL condition from FilterParam pieces, adds a user or
 * company scope, rebinds the grid and refreshes the status counters. ChangeFrozened mutes the
 * change handlers while several filters are reset together, and Rebinding keeps the selection
 * handler from reading rows mid-bind. A shared VALVOZOConst refresh flag triggers a re-query on
 * paint or mouse move, and the grid layout is loaded after each query and saved on closing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RenvaNo.VALVOZOHelper;
using VelbeTia.DAO;

namespace VelbeTia
{
    /// <summary>
    /// 代收包裹查询：按条件查找在库包裹，右键设置签收状态、备注、货架等
    /// </summary>
    public partial class FormPackageQuery : Form
    {
        /// <summary>
        /// While true, the filter change handlers skip their search, so that btResetKey_Click can
        /// reset every control and then run one search instead of one per control.
        /// </summary>
        internal bool ChangeFrozened = false;
        /// <summary>
        /// True only while DataSource and DataMember are being replaced, so that
        /// dataGridView1_SelectionChanged ignores the selection events raised during the rebind.
        /// </summary>
        private bool Rebinding = false;

        public FormPackageQuery()
        {
            InitializeComponent();
            // Paired with the GridRightClick.Reselect call made when the context menu opens.
            GridRightClick.KeepSelection(dataGridView1);
        }

        private void btResetKey_Click(object sender, EventArgs e)
        {
            // Freezing first stops the company, state, keyword and shelf change handlers from each
            // starting a search while their values are cleared.
            ChangeFrozened = true;
            filterCompany.SelectedIndex = -1;
            // Emptying Items drops the count below 2, so filterCompany_Enter reloads the carrier
            // list the next time the box gets focus.
            filterCompany.Items.Clear();
            filterKey.Text = "";
            filterSate.SelectedIndex = 0;
            filterShelf.Text = "";
            dateTimeFrom.Checked = false;
            dateTimeEnd.Checked = false;
            ChangeFrozened = false;

            // One search with every filter at its reset value.
            SeachByFilterAction();
        }

        private void filterSate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!ChangeFrozened) SeachByFilterAction();
        }

        private void btSearch_Click(object sender, EventArgs e)
        {
            SeachByFilterAction();
        }

        /// <summary>
        /// Each filter that has a value becomes a FilterParam, whose JoinCondition merges it into
        /// the accumulated condition string. The finished condition is joined with " and " to the
        /// scope clause, the query is run, and the grid and status labels are rebound. Any
        /// exception is shown in a message box, and the cursor is still restored afterwards.
        /// </summary>
        internal void SeachByFilterAction()
        {
            string condition = string.Empty;

            try
            {
                string fVal = null;

                if (dateTimeEnd.Checked || dateTimeFrom.Checked)
                {
                    // Both date bounds apply to the same column, either the sign time or the entry
                    // date, depending on rbSignDate.
                    string dateSign = rbSignDate.Checked ? "SignTime" : "EnterDate";

                    if (dateTimeFrom.Checked)
                    {
                        string start = dateTimeFrom.Value.ToString("yyyy-MM-dd");
                        FilterParam paramFrom = new FilterParam(dateSign, start,
                            FilterParam.FieldType.DateTime,
                            FilterParam.SQLOperator.GreaterOrEqual, "or");
                        condition = paramFrom.JoinCondition(condition, VALVOZOConst.DataBaseType);
                    }

                    if (dateTimeEnd.Checked)
                    {
                        // The end bound is moved one day past the chosen date, so records from the
                        // chosen end day fall inside the range even though they have a time of
                        // day.
                        string end = dateTimeEnd.Value.AddDays(1).ToString("yyyy-MM-dd");
                        FilterParam paramTo = new FilterParam(dateSign, end,
                            FilterParam.FieldType.DateTime,
                            FilterParam.SQLOperator.LessOrEqual, "or");

                        condition = paramTo.JoinCondition(condition, VALVOZOConst.DataBaseType);
                    }
                    //签收时间为空的不在日期段内
                    condition += string.Format(" and {0} is not null ", dateSign);
                }

                //签收状态
                int iState = Package.TranslateState2Num(filterSate.Text);
                // A result below 0 means the chosen text maps to no state, so no state filter is
                // added.
                if (iState > -1)
                {
                    FilterParam paramState = new FilterParam("State", iState.ToString(),
                        FilterParam.FieldType.Number,
                        FilterParam.SQLOperator.Equal, "or");
                    condition = paramState.JoinCondition(condition, VALVOZOConst.DataBaseType);
                }

                //货架
                fVal = filterShelf.Text.Trim();
                // The shelf has to match exactly, not as a substring.
                if (fVal != "")
                {
                    FilterParam paramShelf = new FilterParam("Shelf", fVal,
                        FilterParam.FieldType.String,
                        FilterParam.SQLOperator.Equal, "or");
                    condition = paramShelf.JoinCondition(condition, VALVOZOConst.DataBaseType);
                }

                //物流公司
                fVal = filterCompany.Text.Trim();
                // Any carrier text containing 不限, such as the "不限物流公司" entry that
                // filterCompany_Enter appends, counts as no carrier filter.
                if (fVal.IndexOf("不限") > -1) fVal = "";
                if (fVal != "")
                {
                    FilterParam paramCom = new FilterParam("ExpressCompany", fVal,
                        FilterParam.FieldType.String,
                        FilterParam.SQLOperator.Equal, "or");
                    condition = paramCom.JoinCondition(condition, VALVOZOConst.DataBaseType);
                }

                //关键词
                fVal = filterKey.Text.Trim();
                if (fVal != "")
                {
                    // One slot per searchable field. Slots for fields that are not selected stay
                    // empty.
                    string[] fieldsArr = new string[] { "", "", "", "", "" };
                    if (!ckSearchExpNo.Checked && !ckSearchPhone.Checked && !ckSearchReceiver.Checked) //如果都没选中则操作本身全部
                    {
                        // The boxes are ticked on screen, so later searches keep all three fields
                        // until the user unticks some.
                        ckSearchExpNo.Checked = true;
                        ckSearchPhone.Checked = true;
                        ckSearchReceiver.Checked = true;
                    }
                    //快递单号
                    if (ckSearchExpNo.Checked) fieldsArr[0] = "ExpressNO";
                    //收货人姓名
                    if (ckSearchReceiver.Checked)
                    {
                        fieldsArr[1] = "Receiver";
                        // A name search also checks PinYinCode, so the keyword is matched against
                        // that column as well as the receiver name.
                        fieldsArr[2] = "PinYinCode";
                    }
                    //收货人电话
                    if (ckSearchPhone.Checked) fieldsArr[3] = "Phone";

                    if (fVal.Length == 5) fieldsArr[4] = "FetchCode";//只限5位长度才查找取件码

                    // Contains with "or" matches the keyword as a substring of any of the chosen
                    // fields.
                    FilterParam paramKey = new FilterParam(fieldsArr, fVal,
                        FilterParam.FieldType.String,
                        FilterParam.SQLOperator.Contains, "or");

                    condition = paramKey.JoinCondition(condition, VALVOZOConst.DataBaseType);
                }

                //组合sql语句：经理级别就不限定操作员了
                string sScope = UserInfo.LEVEL_MANAGE == VALVOZOConst.LoginUser.LoginLevel
                    ? string.Format("{0}={1}", "CompanyID", VALVOZOConst.LoginUser.CompanyID)
                    : string.Format("{0}={1}", "UserID", VALVOZOConst.LoginUser.UserID);
                // Managers see every row of their company, and other users see only their own
                // rows. For example, with no filters and UserID 7 the clause is "where UserID=7";
                // with a state filter it becomes the state condition followed by " and UserID=7".
                string sqlSearch = string.Format("select * from {0} where {1} order by PackageId desc", PackageDAO.DB_TABLENAME,
                    condition != "" ? condition + " and " + sScope : sScope);

                // Reset to the default cursor after the try/catch, so it is restored even when the
                // query fails.
                this.Cursor = Cursors.WaitCursor;

                DataSet dsPackage = PackageDAO.SearchBySQL(sqlSearch);

                // Rebinding stays true while DataSource and DataMember change.
                Rebinding = true;//绑定数据期间不读选中行
                dataGridView1.AutoGenerateColumns = true;
                dataGridView1.DataSource = dsPackage;
                dataGridView1.DataMember = dsPackage.Tables[0].TableName;
                Rebinding = false;
                // After the bind, the selection handler is called once by hand, so the QR image
                // and info text show the new selected row.
                dataGridView1_SelectionChanged(dataGridView1, EventArgs.Empty);

                // This is the number of matching rows; the message text is chosen by comparing the
                // label text with "0".
                tsslSearchCount.Text = dsPackage.Tables[0].Rows.Count.ToString();
                tsslMessage.Text = tsslSearchCount.Text == "0" ? "没有查询到符合条件的记录！" : "查询结束!";

                // Runs after every bind, so the translated headers, hidden columns and saved
                // layout are applied to the columns that were just bound.
                DataColsNameTranslate();

                // Shows the total count for the login user next to the match count.
                tsslSystemCount.Text = PackageDAO.CountAll(VALVOZOConst.LoginUser).ToString();

                statusStrip1.Refresh();
            }
            catch (Exception ex)
            {
                MessageBox.Show("查询异常:" + ex.Message + ",如果是升级后第一次运行,请重启一次软件！\n也可以通过点击【工具】-【修复数据库】修复，如问题依然出现，请主动联系小灰狼客服！");
            }

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 数据表的列名翻译
        /// </summary>
        private void DataColsNameTranslate()
        {
            foreach (DataGridViewColumn col in dataGridView1.Columns)
            {
                // Columns whose DataPropertyName has no entry in DictFieldName keep their
                // generated header.
                if (Package.DictFieldName.ContainsKey(col.DataPropertyName)) col.HeaderText = Package.DictFieldName[col.DataPropertyName];
            }
            foreach (string sHide in new string[] { "PinYinCode", "FeeState", "CompanyID" })
            {
                // The Contains check skips names that are not in the result set, so no
                // missing-column lookup fails.
                if (dataGridView1.Columns.Contains(sHide)) dataGridView1.Columns[sHide].Visible = false;
            }

            // Called last, so the layout saved under this form's Name (by FormClosing or
            // mSaveWidthAndOrd_Click) overrides the defaults set above.
            VALVOZOConst.LoadUserGridViewConfig(this.Name, dataGridView1);
        }

        private void filterKey_TextChanged(object sender, EventArgs e)
        {
            // Every keystroke re-runs the query unless the filters are frozen.
            if (!ChangeFrozened) SeachByFilterAction();
        }

        private void filterCompany_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!ChangeFrozened) SeachByFilterAction();
        }

        private void filterShelf_TextChanged(object sender, EventArgs e)
        {
            if (!ChangeFrozened) SeachByFilterAction();
        }

        private void FormPackageQuery_Shown(object sender, EventArgs e)
        {
            // On first display the form runs the full reset, which ends in a single search.
            btResetKey_Click(sender, e);
        }

        private void filterCompany_Enter(object sender, EventArgs e)
        {
            //如果不为1则说明已经加载过了
            if (filterCompany.Items.Count > 1) return;

            // The list is loaded only on first entry. The "no limit" item is appended last, so
            // after loading the count is above 1 and later entries return early.
            string[] arrCompany = PackageDAO.LoadExpressCompany();
            filterCompany.Items.AddRange(arrCompany);
            filterCompany.Items.Add("不限物流公司");
        }

        private void filterShelf_Enter(object sender, EventArgs e)
        {
            // Reloaded on every entry, so shelves used since the last load appear.
            filterShelf.Items.Clear();
            filterShelf.Items.AddRange(PackageDAO.LoadShelfUsed(VALVOZOConst.LoginUser));
        }

        private void btAllCompany_Click(object sender, EventArgs e)
        {
            filterCompany.Items.Clear();
            // Items were just cleared, so IndexOf returns -1 and no entry stays selected.
            filterCompany.SelectedIndex = filterCompany.Items.IndexOf("不限物流公司");
            SeachByFilterAction();
        }

        private void btALLDate_Click(object sender, EventArgs e)
        {
            dateTimeFrom.Checked = false;
            dateTimeEnd.Checked = false;
            SeachByFilterAction();
        }

        private void btAll_Click(object sender, EventArgs e)
        {
            btResetKey_Click(sender, e);
        }

        /// <summary>
        /// 选中行的包裹ID
        /// </summary>
        private List<string> SelectedIDs()
        {
            List<string> idlst = new List<string>();
            // Cells[0] is looked up by column index, not display order, so columns dragged in the
            // grid don't change which value is read. The first column of the select * result is
            // taken as the package ID.
            for (int i = 0; i < dataGridView1.SelectedRows.Count; i++)
            {
                idlst.Add(dataGridView1.SelectedRows[i].Cells[0].Value.ToString());
            }
            return idlst;
        }

        private void mExportExcel_Click(object sender, EventArgs e)
        {
            //根据用户的配置不导出无用的列，但需要导出状态、拼音、公司id、操作者id、制定展示的列列表
            List<string> lstDontCareFields = new List<string> { "FeeState", "PinYinCode", "CompanyID", "UserID" };

            // Null means the dialog was cancelled and nothing is exported. The names returned are
            // added to the list of columns hidden from the export.
            List<string> leftShowFields = FormChooseCols.ChooseColumnNOChecks(this.Name + dataGridView1.Name, dataGridView1, false, "勾选需要导出的数据列");

            if (leftShowFields == null) return;

            if (leftShowFields.Count > 0)
            {
                lstDontCareFields.AddRange(leftShowFields);
            }

            // The headers listed here are passed to ExcelHelper.setDotColumnName by name, so they
            // must match the translated grid headers.
            ExcelHelper.setDotColumnName(new string[] { "物流单号", "收货电话", "取件码" });
            ExcelHelper.setHiddenColumnList(lstDontCareFields);

            bool withSerial = !lstDontCareFields.Contains("$序列");//用户选中的不含序列我就不要序列

            ExcelHelper.Export2Excel(dataGridView1, "代收包裹", withSerial, false);
        }

        private void mSetRemark_Click(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedRows.Count == 0) return; //没有

            // The dialog is pre-filled from the first selected row, but the new remark is written
            // to all selected rows.
            string oldRemark = dataGridView1.SelectedRows[0].Cells["Remark"].Value.ToString();

            string remarkSet = FormInputBox.ShowInputBox("设置备注", "请输入要备注的内容：", oldRemark);

            // A cancelled or empty input changes nothing, so a remark can't be cleared from here.
            if (remarkSet == null || remarkSet == "") return;

            int rowEffect = PackageDAO.UpdateRemark(SelectedIDs(), remarkSet);

            MessageBox.Show(string.Format("{0}条记录设置备注成功！", rowEffect), "设置备注");

            SeachByFilterAction();
        }

        private void mSetShelf_Click(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedRows.Count == 0) return;

            string oldShelf = dataGridView1.SelectedRows[0].Cells["Shelf"].Value.ToString();

            string shelfSet = FormInputBox.ShowInputBox("设置货架", "请输入货架名称：", oldShelf);

            // The shelf name is trimmed before it is saved, and blank input is ignored.
            if (shelfSet == null || shelfSet.Trim() == "") return;

            int rowEffect = PackageDAO.UpdateShelf(SelectedIDs(), shelfSet.Trim());

            MessageBox.Show(string.Format("{0}条记录设置货架成功！", rowEffect), "设置货架");

            SeachByFilterAction();
        }

        private void mSetExpressCompany_Click(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedRows.Count == 0) return;

            string oldCompany = dataGridView1.SelectedRows[0].Cells["ExpressCompany"].Value.ToString();

            string companySet = FormInputBox.ShowInputBox("修改物流公司", "请输入物流公司名称：", oldCompany);

            if (companySet == null || companySet.Trim() == "") return;

            int rowEffect = 0;
            // The update runs one ID at a time, and the affected-row counts are added up for the
            // message.
            foreach (string id in SelectedIDs())
            {
                rowEffect += PackageDAO.UpdateExpressCompanyByID(id, companySet);
            }

            MessageBox.Show(string.Format("{0}条记录修改物流公司成功！", rowEffect), "修改物流公司");

            SeachByFilterAction();
        }

        /// <summary>
        /// Shared by the three state menu items. It writes one state to every selected package and
        /// then re-queries.
        /// </summary>
        private void setExpressState(Package.ExpressState state)
        {
            if (dataGridView1.SelectedRows.Count == 0) return; //没有

            int rowEffect = PackageDAO.UpdateSignedByIDs(SelectedIDs(), state);

            // The message shows the state's display text, looked up from the enum's numeric value.
            MessageBox.Show(string.Format("{0}条记录设置\"{1}\"成功了！", rowEffect, Package.TranslateState2Chinese((int)state)), "设置签收状态");

            SeachByFilterAction();
        }

        private void mSetStateSigned_Click(object sender, EventArgs e)
        {
            setExpressState(Package.ExpressState.Signed);
        }

        private void mSetStateNoSigned_Click(object sender, EventArgs e)
        {
            setExpressState(Package.ExpressState.NoSigned);
        }

        private void mSetStateExcepted_Click(object sender, EventArgs e)
        {
            setExpressState(Package.ExpressState.Excepted);
        }

        private void mSendMessage_Click(object sender, EventArgs e)
        {
            //选中包裹的手机号（同一手机号只发一条）
            Dictionary<string, int> dictHandsets = new Dictionary<string, int>();
            // Each phone number gets one entry, counted by how many selected packages carry it.
            // For example, rows with phones A, A and B give {A:2, B:1}, which is two recipients.
            // Blank phones are skipped.
            for (int i = 0; i < dataGridView1.SelectedRows.Count; i++)
            {
                string handset = dataGridView1.SelectedRows[i].Cells["Phone"].Value.ToString().Trim();
                if (handset == "") continue;
                if (dictHandsets.ContainsKey(handset)) dictHandsets[handset]++;
                else dictHandsets.Add(handset, 1);
            }
            // If no selected row has a phone number, nothing is sent.
            if (dictHandsets.Count == 0) return;

            int iMsgSuccess, iMsgFailed;
            string sOutMsg;
            this.Cursor = Cursors.WaitCursor;
            // Returns the package count used in the summary. Failure details are shown only when
            // at least one message failed.
            int iPkgCount = SendSMS.SendSMSMessages(dictHandsets, out iMsgSuccess, out iMsgFailed, out sOutMsg);
            this.Cursor = Cursors.Default;

            MessageBox.Show(string.Format("共{0}个待取包裹，到达短信发送成功{1}条，失败{2}条。{3}", iPkgCount, iMsgSuccess, iMsgFailed,
                iMsgFailed > 0 ? sOutMsg : ""), "发送到达短信");

            SeachByFilterAction();
        }

        private void mMove2User_Click(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedRows.Count == 0) return;

            // The prompt lists every company user's display name.
            string userSet = FormInputBox.ShowInputBox("转移到其他站点用户", "请输入目标站点用户：" + string.Join("，", VALVOZOConst.CompanyUsers.Values.ToArray()), "");

            if (userSet == null || userSet.Trim() == "") return;

            // Input matches either a display name or a user key. With no match, FirstOrDefault
            // gives the default pair, whose Key is null.
            string destUserID = VALVOZOConst.CompanyUsers.FirstOrDefault(u => u.Value == userSet.Trim() || u.Key == userSet.Trim()).Key;
            if (destUserID == null)
            {
                MessageBox.Show("本单位没有站点用户：" + userSet, "转移到其他站点用户");
                return;
            }

            string sMsg;
            // The key is parsed as a long user ID. A negative result means the move failed, and
            // sMsg then holds the reason shown to the user.
            int rowEffect = PackageDAO.Move2User(SelectedIDs(), long.Parse(destUserID), out sMsg);

            MessageBox.Show(rowEffect < 0 ? sMsg : string.Format("{0}条记录转移到站点用户【{1}】成功！", rowEffect, VALVOZOConst.CompanyUsers[destUserID]), "转移到其他站点用户");

            SeachByFilterAction();
        }

        private void deleteByIDList(List<string> lstIDs)
        {
            if (lstIDs.Count == 0) return; // 没有需要处理的行

            //非管理员只能删除自己录入的
            int rowEffect = PackageDAO.DeleteByPackageIDs(string.Join(",", lstIDs.ToArray()), VALVOZOConst.LoginUser);

            // Shows the count returned by the delete, which may be smaller than the number
            // selected.
            MessageBox.Show(string.Format("{0}条记录删除成功了！", rowEffect), "删除");

            SeachByFilterAction();
        }

        private void mDeleteSel_Click(object sender, EventArgs e)
        {
            List<string> lstIDs = SelectedIDs();

            if (lstIDs.Count > 0)
            {
                // Only an explicit Yes deletes the rows.
                DialogResult delConfirm = MessageBox.Show(string.Format("确认要删除选中的 {0} 个条目吗？(删除无法找回)", lstIDs.Count), "删除选中确认", MessageBoxButtons.YesNo);
                if (delConfirm == DialogResult.Yes) deleteByIDList(lstIDs);
            }
        }

        private void contextMenuStripGrid_Opening(object sender, CancelEventArgs e)
        {
            // All items start disabled and are enabled according to the grid state. Refresh and
            // export are always on, the row actions need a selection, and saving the layout needs
            // at least one row.
            GridRightClick.Reselect(dataGridView1);
            for (int i = 0; i < contextMenuStripGrid.Items.Count; i++)
            {
                contextMenuStripGrid.Items[i].Enabled = false;
            }

            //转移到其他站点用户仅限管理员
            mMove2User.Visible = VALVOZOConst.LoginUser.LoginLevel == UserInfo.LEVEL_MANAGE;

            // Refresh and export stay enabled even when the grid is empty.
            mRefreash.Enabled = true;
            mExportExcel.Enabled = true;

            if (dataGridView1.RowCount > 0)
            {
                if (dataGridView1.SelectedRows.Count > 0)
                {
                    // mMove2User is enabled here for every user, but it stays hidden for
                    // non-managers.
                    foreach (ToolStripItem item in new ToolStripItem[] { mSetStateSigned, mSetStateNoSigned, mSetStateExcepted,
                        mSetRemark, mSetShelf, mSetExpressCompany, mSendMessage, mMove2User, mDeleteSel })
                    {
                        item.Enabled = true;
                    }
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
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Null or empty cells keep their raw value.
            if (e.Value == null || e.Value.ToString().Length == 0) return;

            //短信信息
            if ("Messaged" == dataGridView1.Columns[e.ColumnIndex].DataPropertyName)
            {
                e.Value = Package.TranslateMessageState2Chinese(Convert.ToInt32(e.Value));
            }
            else if ("State" == dataGridView1.Columns[e.ColumnIndex].DataPropertyName)
            {
                e.Value = Package.TranslateState2Chinese(Convert.ToInt32(e.Value));
            }
            else if ("UserID" == dataGridView1.Columns[e.ColumnIndex].DataPropertyName)
            {
                // The login user's own ID is shown as their name. Other IDs are replaced by the
                // company user's name when one is found, or left as the raw ID otherwise, and
                // either way the cell is coloured light green.
                if (e.Value.ToString() == VALVOZOConst.LoginUser.UserID.ToString())
                {
                    e.Value = VALVOZOConst.LoginUser.UserName;
                }
                else
                {
                    string userName;
                    //不在本单位用户列表中的显示ID
                    if (VALVOZOConst.CompanyUsers.TryGetValue(e.Value.ToString(), out userName)) e.Value = userName;

                    e.CellStyle.BackColor = Color.LightGreen;
                }
            }
        }

        //实现隔行变色
        private void dataGridView1_Paint(object sender, PaintEventArgs e)
        {
            // The alternating row colour is set again on every paint of the grid.
            dataGridView1.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;
        }

        private void FormPackageQuery_Paint(object sender, PaintEventArgs e)
        {
            // The shared flag is cleared by whichever of this handler and the grid's MouseMove
            // sees it first, so each raised flag causes one re-query.
            if (VALVOZOConst.MsgPackageNeedRefresh)
            {
                VALVOZOConst.MsgPackageNeedRefresh = false;
                SeachByFilterAction();
            }
        }

        private void dataGridView1_MouseMove(object sender, MouseEventArgs e)
        {
            if (VALVOZOConst.MsgPackageNeedRefresh)
            {
                VALVOZOConst.MsgPackageNeedRefresh = false;
                SeachByFilterAction();
            }
        }

        private void btSetMenu_Click(object sender, EventArgs e)
        {
            //设置表格
            contextMenuStripGrid.Show(this.panelSearch, new Point(btSetMenu.Left, btSetMenu.Top + btSetMenu.Height));
        }

        private void FormPackageQuery_FormClosing(object sender, FormClosingEventArgs e)
        {
            VALVOZOConst.SaveUserGridViewConfig(this.Name, dataGridView1);
        }

        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            // Skipped during a rebind, when QR display is turned off, or when no row is selected.
            if (Rebinding || !VALVOZOConst.IsQRCodeNeeded || dataGridView1.SelectedRows.Count == 0) { return; }

            string sExpressNO = dataGridView1.SelectedRows[0].Cells["ExpressNO"].Value.ToString();
            imageBoxCode.Tag = sExpressNO;

            //物流单号二维码
            if (imageBoxCode.Image != null) imageBoxCode.Image.Dispose();
            // The old bitmap is disposed before it is replaced. Each code dot is 3 pixels here,
            // against 8 in FormQRCode's own window.
            imageBoxCode.Image = FormQRCode.DrawQRCode(sExpressNO, 3);

            // The text reads Company(ExpressNO)Receiver-Phone, built from the first selected row.
            txtSelectInfo.Text = string.Format("{0}({1}){2}-{3}", dataGridView1.SelectedRows[0].Cells["ExpressCompany"].Value.ToString(), sExpressNO, dataGridView1.SelectedRows[0].Cells["Receiver"].Value.ToString(), dataGridView1.SelectedRows[0].Cells["Phone"].Value.ToString());
        }

        private void FormPackageQuery_KeyDown(object sender, KeyEventArgs e)
        {
            // F5 re-queries and then selects the keyword text so the next entry replaces it; F3
            // only moves focus to the keyword box.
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

        private void mSaveWidthAndOrd_Click(object sender, EventArgs e)
        {
            // Same save call as FormClosing, so the layout is kept even if the form is not closed
            // normally.
            VALVOZOConst.SaveUserGridViewConfig(this.Name, dataGridView1);

            MessageBox.Show("当前表格列宽和列顺序已保存（列标题可鼠标拖动和宽度调整）");
        }
    }
}
