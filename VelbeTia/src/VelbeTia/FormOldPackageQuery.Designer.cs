namespace VelbeTia
{
    partial class FormOldPackageQuery
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelSearch = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbSignDate = new System.Windows.Forms.RadioButton();
            this.rbEnterDate = new System.Windows.Forms.RadioButton();
            this.LableTips = new System.Windows.Forms.LinkLabel();
            this.txtSelectInfo = new System.Windows.Forms.TextBox();
            this.imageBoxCode = new System.Windows.Forms.PictureBox();
            this.btSetMenu = new System.Windows.Forms.Button();
            this.btAll = new System.Windows.Forms.Button();
            this.btALLDate = new System.Windows.Forms.Button();
            this.btAllCompany = new System.Windows.Forms.Button();
            this.btResetKey = new System.Windows.Forms.Button();
            this.btSearch = new System.Windows.Forms.Button();
            this.filterCompany = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.dateTimeEnd = new System.Windows.Forms.DateTimePicker();
            this.dateTimeFrom = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.filterKey = new System.Windows.Forms.ComboBox();
            this.ckSearchReceiver = new System.Windows.Forms.CheckBox();
            this.ckSearchPhone = new System.Windows.Forms.CheckBox();
            this.ckSearchExpNo = new System.Windows.Forms.CheckBox();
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
            this.mRefreash = new System.Windows.Forms.ToolStripMenuItem();
            this.mExportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.mSetStateExcepted = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.mDeleteSel = new System.Windows.Forms.ToolStripMenuItem();
            this.mDeleteList = new System.Windows.Forms.ToolStripMenuItem();
            this.tsDelSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.mSaveWidthAndOrd = new System.Windows.Forms.ToolStripMenuItem();
            this.tmSystemOp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panelSearch.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageBoxCode)).BeginInit();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.contextMenuStripGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelSearch
            // 
            this.panelSearch.BackColor = System.Drawing.Color.Transparent;
            this.panelSearch.Controls.Add(this.groupBox1);
            this.panelSearch.Controls.Add(this.LableTips);
            this.panelSearch.Controls.Add(this.txtSelectInfo);
            this.panelSearch.Controls.Add(this.imageBoxCode);
            this.panelSearch.Controls.Add(this.btSetMenu);
            this.panelSearch.Controls.Add(this.btAll);
            this.panelSearch.Controls.Add(this.btALLDate);
            this.panelSearch.Controls.Add(this.btAllCompany);
            this.panelSearch.Controls.Add(this.btResetKey);
            this.panelSearch.Controls.Add(this.btSearch);
            this.panelSearch.Controls.Add(this.filterCompany);
            this.panelSearch.Controls.Add(this.label4);
            this.panelSearch.Controls.Add(this.dateTimeEnd);
            this.panelSearch.Controls.Add(this.dateTimeFrom);
            this.panelSearch.Controls.Add(this.label3);
            this.panelSearch.Controls.Add(this.filterKey);
            this.panelSearch.Controls.Add(this.ckSearchReceiver);
            this.panelSearch.Controls.Add(this.ckSearchPhone);
            this.panelSearch.Controls.Add(this.ckSearchExpNo);
            this.panelSearch.Controls.Add(this.label1);
            this.panelSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSearch.Location = new System.Drawing.Point(0, 0);
            this.panelSearch.Name = "panelSearch";
            this.panelSearch.Size = new System.Drawing.Size(923, 152);
            this.panelSearch.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbSignDate);
            this.groupBox1.Controls.Add(this.rbEnterDate);
            this.groupBox1.Location = new System.Drawing.Point(4, 34);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(1);
            this.groupBox1.Size = new System.Drawing.Size(152, 31);
            this.groupBox1.TabIndex = 40;
            this.groupBox1.TabStop = false;
            // 
            // rbSignDate
            // 
            this.rbSignDate.AutoSize = true;
            this.rbSignDate.Checked = true;
            this.rbSignDate.Location = new System.Drawing.Point(76, 9);
            this.rbSignDate.Name = "rbSignDate";
            this.rbSignDate.Size = new System.Drawing.Size(83, 16);
            this.rbSignDate.TabIndex = 1;
            this.rbSignDate.TabStop = true;
            this.rbSignDate.Text = "签收日期：";
            this.rbSignDate.UseVisualStyleBackColor = true;
            // 
            // rbEnterDate
            // 
            this.rbEnterDate.AutoSize = true;
            this.rbEnterDate.Location = new System.Drawing.Point(4, 9);
            this.rbEnterDate.Name = "rbEnterDate";
            this.rbEnterDate.Size = new System.Drawing.Size(71, 16);
            this.rbEnterDate.TabIndex = 0;
            this.rbEnterDate.Text = "入仓日期";
            this.rbEnterDate.UseVisualStyleBackColor = true;
            // 
            // LableTips
            // 
            this.LableTips.AutoSize = true;
            this.LableTips.Location = new System.Drawing.Point(12, 9);
            this.LableTips.Name = "LableTips";
            this.LableTips.Size = new System.Drawing.Size(29, 12);
            this.LableTips.TabIndex = 34;
            this.LableTips.TabStop = true;
            this.LableTips.Text = "提示";
            this.LableTips.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LableTips_LinkClicked);
            // 
            // txtSelectInfo
            // 
            this.txtSelectInfo.Location = new System.Drawing.Point(543, 101);
            this.txtSelectInfo.Name = "txtSelectInfo";
            this.txtSelectInfo.Size = new System.Drawing.Size(368, 21);
            this.txtSelectInfo.TabIndex = 32;
            // 
            // imageBoxCode
            // 
            this.imageBoxCode.Location = new System.Drawing.Point(543, 39);
            this.imageBoxCode.Name = "imageBoxCode";
            this.imageBoxCode.Size = new System.Drawing.Size(285, 60);
            this.imageBoxCode.TabIndex = 31;
            this.imageBoxCode.TabStop = false;
            this.toolTip1.SetToolTip(this.imageBoxCode, "物流单号条码，【系统管理】-【系统设置】可关闭显示");
            // 
            // btSetMenu
            // 
            this.btSetMenu.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btSetMenu.Location = new System.Drawing.Point(4, 116);
            this.btSetMenu.Name = "btSetMenu";
            this.btSetMenu.Size = new System.Drawing.Size(67, 25);
            this.btSetMenu.TabIndex = 30;
            this.btSetMenu.Text = "设置>>";
            this.btSetMenu.UseVisualStyleBackColor = true;
            this.btSetMenu.Click += new System.EventHandler(this.btSetMenu_Click);
            // 
            // btAll
            // 
            this.btAll.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btAll.Location = new System.Drawing.Point(245, 116);
            this.btAll.Name = "btAll";
            this.btAll.Size = new System.Drawing.Size(67, 25);
            this.btAll.TabIndex = 29;
            this.btAll.Text = "全部";
            this.btAll.UseVisualStyleBackColor = true;
            this.btAll.Click += new System.EventHandler(this.btAll_Click);
            // 
            // btALLDate
            // 
            this.btALLDate.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btALLDate.Location = new System.Drawing.Point(447, 37);
            this.btALLDate.Name = "btALLDate";
            this.btALLDate.Size = new System.Drawing.Size(66, 26);
            this.btALLDate.TabIndex = 27;
            this.btALLDate.Text = "不限日期";
            this.btALLDate.UseVisualStyleBackColor = true;
            this.btALLDate.Click += new System.EventHandler(this.btALLDate_Click);
            // 
            // btAllCompany
            // 
            this.btAllCompany.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btAllCompany.Location = new System.Drawing.Point(255, 64);
            this.btAllCompany.Name = "btAllCompany";
            this.btAllCompany.Size = new System.Drawing.Size(67, 22);
            this.btAllCompany.TabIndex = 26;
            this.btAllCompany.Text = "所有物流";
            this.btAllCompany.UseVisualStyleBackColor = true;
            this.btAllCompany.Click += new System.EventHandler(this.btAllCompany_Click);
            // 
            // btResetKey
            // 
            this.btResetKey.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btResetKey.Location = new System.Drawing.Point(172, 116);
            this.btResetKey.Name = "btResetKey";
            this.btResetKey.Size = new System.Drawing.Size(67, 25);
            this.btResetKey.TabIndex = 14;
            this.btResetKey.Text = "重置";
            this.btResetKey.UseVisualStyleBackColor = true;
            this.btResetKey.Click += new System.EventHandler(this.btResetKey_Click);
            // 
            // btSearch
            // 
            this.btSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btSearch.Image = global::VelbeTia.Properties.Resources.qur;
            this.btSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btSearch.Location = new System.Drawing.Point(99, 116);
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new System.Drawing.Size(67, 25);
            this.btSearch.TabIndex = 13;
            this.btSearch.Text = "查询 ";
            this.btSearch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btSearch.UseVisualStyleBackColor = true;
            this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
            // 
            // filterCompany
            // 
            this.filterCompany.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.filterCompany.FormattingEnabled = true;
            this.filterCompany.Location = new System.Drawing.Point(99, 66);
            this.filterCompany.Name = "filterCompany";
            this.filterCompany.Size = new System.Drawing.Size(146, 20);
            this.filterCompany.TabIndex = 12;
            this.filterCompany.SelectedIndexChanged += new System.EventHandler(this.filterCompany_SelectedIndexChanged);
            this.filterCompany.Enter += new System.EventHandler(this.filterCompany_Enter);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(33, 69);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 11;
            this.label4.Text = "物流公司：";
            // 
            // dateTimeEnd
            // 
            this.dateTimeEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimeEnd.Location = new System.Drawing.Point(313, 40);
            this.dateTimeEnd.Name = "dateTimeEnd";
            this.dateTimeEnd.ShowCheckBox = true;
            this.dateTimeEnd.Size = new System.Drawing.Size(128, 21);
            this.dateTimeEnd.TabIndex = 10;
            // 
            // dateTimeFrom
            // 
            this.dateTimeFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimeFrom.Location = new System.Drawing.Point(158, 40);
            this.dateTimeFrom.Name = "dateTimeFrom";
            this.dateTimeFrom.ShowCheckBox = true;
            this.dateTimeFrom.Size = new System.Drawing.Size(129, 21);
            this.dateTimeFrom.TabIndex = 9;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(293, 44);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 12);
            this.label3.TabIndex = 7;
            this.label3.Text = "到";
            // 
            // filterKey
            // 
            this.filterKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.filterKey.FormattingEnabled = true;
            this.filterKey.Location = new System.Drawing.Point(99, 90);
            this.filterKey.Name = "filterKey";
            this.filterKey.Size = new System.Drawing.Size(192, 20);
            this.filterKey.TabIndex = 4;
            this.filterKey.TextChanged += new System.EventHandler(this.filterKey_TextChanged);
            // 
            // ckSearchReceiver
            // 
            this.ckSearchReceiver.AutoSize = true;
            this.ckSearchReceiver.Checked = true;
            this.ckSearchReceiver.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckSearchReceiver.Location = new System.Drawing.Point(458, 92);
            this.ckSearchReceiver.Name = "ckSearchReceiver";
            this.ckSearchReceiver.Size = new System.Drawing.Size(84, 16);
            this.ckSearchReceiver.TabIndex = 3;
            this.ckSearchReceiver.Text = "查找收货人";
            this.ckSearchReceiver.UseVisualStyleBackColor = true;
            // 
            // ckSearchPhone
            // 
            this.ckSearchPhone.AutoSize = true;
            this.ckSearchPhone.Checked = true;
            this.ckSearchPhone.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckSearchPhone.Location = new System.Drawing.Point(376, 92);
            this.ckSearchPhone.Name = "ckSearchPhone";
            this.ckSearchPhone.Size = new System.Drawing.Size(72, 16);
            this.ckSearchPhone.TabIndex = 2;
            this.ckSearchPhone.Text = "查找电话";
            this.ckSearchPhone.UseVisualStyleBackColor = true;
            // 
            // ckSearchExpNo
            // 
            this.ckSearchExpNo.AutoSize = true;
            this.ckSearchExpNo.Checked = true;
            this.ckSearchExpNo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckSearchExpNo.Location = new System.Drawing.Point(298, 92);
            this.ckSearchExpNo.Name = "ckSearchExpNo";
            this.ckSearchExpNo.Size = new System.Drawing.Size(72, 16);
            this.ckSearchExpNo.TabIndex = 1;
            this.ckSearchExpNo.Text = "查找单号";
            this.ckSearchExpNo.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(27, 95);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "F3 关键字：";
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackgroundImage = global::VelbeTia.Properties.Resources.BackGround;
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
            this.tsslSystemCount.Click += new System.EventHandler(this.tsslSystemCount_Click);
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
            this.dataGridView1.AllowUserToOrderColumns = true;
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightSteelBlue;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.Info;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.ContextMenuStrip = this.contextMenuStripGrid;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.GridColor = System.Drawing.Color.LightSkyBlue;
            this.dataGridView1.Location = new System.Drawing.Point(0, 152);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersWidth = 20;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(923, 390);
            this.dataGridView1.TabIndex = 2;
            this.dataGridView1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView1_CellFormatting);
            this.dataGridView1.SelectionChanged += new System.EventHandler(this.dataGridView1_SelectionChanged);
            this.dataGridView1.Paint += new System.Windows.Forms.PaintEventHandler(this.dataGridView1_Paint);
            this.dataGridView1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dataGridView1_MouseDoubleClick);
            this.dataGridView1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dataGridView1_MouseMove);
            // 
            // contextMenuStripGrid
            // 
            this.contextMenuStripGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mRefreash,
            this.mExportExcel,
            this.toolStripSeparator6,
            this.mSetStateExcepted,
            this.toolStripSeparator5,
            this.mDeleteSel,
            this.mDeleteList,
            this.tsDelSeparator7,
            this.mSaveWidthAndOrd,
            this.tmSystemOp});
            this.contextMenuStripGrid.Name = "contextMenuStripGrid";
            this.contextMenuStripGrid.Size = new System.Drawing.Size(197, 176);
            this.contextMenuStripGrid.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripGrid_Opening);
            // 
            // mRefreash
            // 
            this.mRefreash.Name = "mRefreash";
            this.mRefreash.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.mRefreash.Size = new System.Drawing.Size(196, 22);
            this.mRefreash.Text = "刷新";
            this.mRefreash.Click += new System.EventHandler(this.mRefreash_Click);
            // 
            // mExportExcel
            // 
            this.mExportExcel.Name = "mExportExcel";
            this.mExportExcel.Size = new System.Drawing.Size(196, 22);
            this.mExportExcel.Text = "表格导出到Excel";
            this.mExportExcel.Click += new System.EventHandler(this.mExportExcel_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(193, 6);
            // 
            // mSetStateExcepted
            // 
            this.mSetStateExcepted.Name = "mSetStateExcepted";
            this.mSetStateExcepted.Size = new System.Drawing.Size(196, 22);
            this.mSetStateExcepted.Text = "设置为问题件";
            this.mSetStateExcepted.Click += new System.EventHandler(this.mSetStateExcepted_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(193, 6);
            // 
            // mDeleteSel
            // 
            this.mDeleteSel.Image = global::VelbeTia.Properties.Resources.delete;
            this.mDeleteSel.Name = "mDeleteSel";
            this.mDeleteSel.Size = new System.Drawing.Size(196, 22);
            this.mDeleteSel.Text = "删除选中";
            this.mDeleteSel.Click += new System.EventHandler(this.mDeleteSel_Click);
            // 
            // mDeleteList
            // 
            this.mDeleteList.Name = "mDeleteList";
            this.mDeleteList.Size = new System.Drawing.Size(196, 22);
            this.mDeleteList.Text = "删除当前列出所有条目";
            this.mDeleteList.Click += new System.EventHandler(this.mDeleteList_Click);
            // 
            // tsDelSeparator7
            // 
            this.tsDelSeparator7.Name = "tsDelSeparator7";
            this.tsDelSeparator7.Size = new System.Drawing.Size(193, 6);
            // 
            // mSaveWidthAndOrd
            // 
            this.mSaveWidthAndOrd.Name = "mSaveWidthAndOrd";
            this.mSaveWidthAndOrd.Size = new System.Drawing.Size(196, 22);
            this.mSaveWidthAndOrd.Text = "保存表格列宽和顺序";
            this.mSaveWidthAndOrd.Click += new System.EventHandler(this.mSaveWidthAndOrd_Click);
            // 
            // tmSystemOp
            // 
            this.tmSystemOp.Name = "tmSystemOp";
            this.tmSystemOp.Size = new System.Drawing.Size(196, 22);
            this.tmSystemOp.Text = "管理员查询界面";
            this.tmSystemOp.Visible = false;
            this.tmSystemOp.Click += new System.EventHandler(this.tmSystemOp_Click);
            // 
            // FormOldPackageQuery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::VelbeTia.Properties.Resources.BackGround;
            this.ClientSize = new System.Drawing.Size(923, 564);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.panelSearch);
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "FormOldPackageQuery";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "历史规整已签收包裹查询-仅保留入仓不超过3个月的记录";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormOldPackageQuery_FormClosing);
            this.Load += new System.EventHandler(this.FormOldPackageQuery_Load);
            this.Shown += new System.EventHandler(this.FormOldPackageQuery_Shown);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormOldPackageQuery_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormOldPackageQuery_KeyDown);
            this.panelSearch.ResumeLayout(false);
            this.panelSearch.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageBoxCode)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.contextMenuStripGrid.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Panel panelSearch;
        private System.Windows.Forms.Button btResetKey;
        private System.Windows.Forms.Button btSearch;
        private System.Windows.Forms.ComboBox filterCompany;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker dateTimeEnd;
        private System.Windows.Forms.DateTimePicker dateTimeFrom;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox filterKey;
        private System.Windows.Forms.CheckBox ckSearchReceiver;
        private System.Windows.Forms.CheckBox ckSearchPhone;
        private System.Windows.Forms.CheckBox ckSearchExpNo;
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
        private System.Windows.Forms.ToolStripMenuItem mSetStateExcepted;
        private System.Windows.Forms.ToolStripMenuItem mExportExcel;
        private System.Windows.Forms.ToolStripMenuItem mDeleteSel;
        private System.Windows.Forms.ToolStripMenuItem mDeleteList;
        private System.Windows.Forms.ToolStripMenuItem mRefreash;
        private System.Windows.Forms.Button btAllCompany;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.Button btALLDate;
        private System.Windows.Forms.Button btAll;
        private System.Windows.Forms.Button btSetMenu;
        private System.Windows.Forms.PictureBox imageBoxCode;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem mSaveWidthAndOrd;
        private System.Windows.Forms.ToolStripSeparator tsDelSeparator7;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolStripMenuItem tmSystemOp;
        private System.Windows.Forms.TextBox txtSelectInfo;
        private System.Windows.Forms.LinkLabel LableTips;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbSignDate;
        private System.Windows.Forms.RadioButton rbEnterDate;
    }
}
