namespace VelbeTia
{
    partial class FormEmployQuery
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btAddEmploy = new System.Windows.Forms.Button();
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
            this.panel1.Controls.Add(this.btAddEmploy);
            this.panel1.Controls.Add(this.btALL);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.panelAdv);
            this.panel1.Controls.Add(this.btResetKey);
            this.panel1.Controls.Add(this.btSearch);
            this.panel1.Controls.Add(this.filterKey);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(923, 97);
            this.panel1.TabIndex = 0;
            // 
            // btAddEmploy
            // 
            this.btAddEmploy.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.btAddEmploy.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btAddEmploy.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btAddEmploy.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btAddEmploy.Location = new System.Drawing.Point(24, 62);
            this.btAddEmploy.Name = "btAddEmploy";
            this.btAddEmploy.Size = new System.Drawing.Size(54, 24);
            this.btAddEmploy.TabIndex = 20;
            this.btAddEmploy.Text = "+添加";
            this.btAddEmploy.UseVisualStyleBackColor = false;
            this.btAddEmploy.Click += new System.EventHandler(this.btAddEmploy_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(273, 69);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(449, 12);
            this.label4.TabIndex = 19;
            this.label4.Text = "(警告：本地收货人信息仅用于方便简化入仓输入和短信提醒，请勿泄露收货人隐私)";
            // 
            // btALL
            // 
            this.btALL.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.btALL.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btALL.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btALL.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btALL.Location = new System.Drawing.Point(156, 62);
            this.btALL.Name = "btALL";
            this.btALL.Size = new System.Drawing.Size(52, 24);
            this.btALL.TabIndex = 18;
            this.btALL.Text = "所有";
            this.btALL.UseVisualStyleBackColor = false;
            this.btALL.Click += new System.EventHandler(this.btALL_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label3.Location = new System.Drawing.Point(289, 40);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(197, 12);
            this.label3.TabIndex = 17;
            this.label3.Text = "(默认查询：员工名字、电话、编号)";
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
            this.panelAdv.Size = new System.Drawing.Size(923, 31);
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
            this.btResetKey.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.btResetKey.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btResetKey.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btResetKey.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btResetKey.Location = new System.Drawing.Point(215, 62);
            this.btResetKey.Name = "btResetKey";
            this.btResetKey.Size = new System.Drawing.Size(52, 24);
            this.btResetKey.TabIndex = 14;
            this.btResetKey.Text = "重置";
            this.btResetKey.UseVisualStyleBackColor = false;
            this.btResetKey.Click += new System.EventHandler(this.btResetKey_Click);
            // 
            // btSearch
            // 
            this.btSearch.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.btSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btSearch.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btSearch.Location = new System.Drawing.Point(88, 62);
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new System.Drawing.Size(62, 24);
            this.btSearch.TabIndex = 2;
            this.btSearch.Text = "开始搜索";
            this.btSearch.UseVisualStyleBackColor = false;
            this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
            // 
            // filterKey
            // 
            this.filterKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.filterKey.FormattingEnabled = true;
            this.filterKey.Location = new System.Drawing.Point(88, 36);
            this.filterKey.Name = "filterKey";
            this.filterKey.Size = new System.Drawing.Size(199, 20);
            this.filterKey.TabIndex = 1;
            this.filterKey.TextChanged += new System.EventHandler(this.filterKey_TextChanged);
            this.filterKey.KeyDown += new System.Windows.Forms.KeyEventHandler(this.filterKey_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(33, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "关键字：";
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.Transparent;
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
            this.dataGridView1.Location = new System.Drawing.Point(0, 97);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersWidth = 20;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(923, 445);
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
            this.toolStripMenuItem1,
            this.mSaveColWidthAndOrd});
            this.contextMenuStripGrid.Name = "contextMenuStripGrid";
            this.contextMenuStripGrid.Size = new System.Drawing.Size(197, 204);
            this.contextMenuStripGrid.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripGrid_Opening);
            // 
            // mInsertPerson
            // 
            this.mInsertPerson.Image = global::VelbeTia.Properties.Resources.insert;
            this.mInsertPerson.Name = "mInsertPerson";
            this.mInsertPerson.Size = new System.Drawing.Size(196, 22);
            this.mInsertPerson.Text = "添加收货人";
            this.mInsertPerson.Click += new System.EventHandler(this.mInsertPerson_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(193, 6);
            // 
            // mUpdateInfo
            // 
            this.mUpdateInfo.Name = "mUpdateInfo";
            this.mUpdateInfo.Size = new System.Drawing.Size(196, 22);
            this.mUpdateInfo.Text = "修改基本信息";
            this.mUpdateInfo.Click += new System.EventHandler(this.mUpdateInfo_Click);
            // 
            // mRefreash
            // 
            this.mRefreash.Name = "mRefreash";
            this.mRefreash.Size = new System.Drawing.Size(196, 22);
            this.mRefreash.Text = "刷新";
            this.mRefreash.Click += new System.EventHandler(this.mRefreash_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(193, 6);
            // 
            // mExportExcel
            // 
            this.mExportExcel.Name = "mExportExcel";
            this.mExportExcel.Size = new System.Drawing.Size(196, 22);
            this.mExportExcel.Text = "表格导出到Excel";
            this.mExportExcel.Click += new System.EventHandler(this.mExportExcel_Click);
            // 
            // mImportExcel
            // 
            this.mImportExcel.Name = "mImportExcel";
            this.mImportExcel.Size = new System.Drawing.Size(196, 22);
            this.mImportExcel.Text = "表格导入从Excel";
            this.mImportExcel.Click += new System.EventHandler(this.mImportExcel_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(193, 6);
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
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(193, 6);
            // 
            // mSaveColWidthAndOrd
            // 
            this.mSaveColWidthAndOrd.Name = "mSaveColWidthAndOrd";
            this.mSaveColWidthAndOrd.Size = new System.Drawing.Size(196, 22);
            this.mSaveColWidthAndOrd.Text = "保存表格列宽和顺序";
            this.mSaveColWidthAndOrd.Click += new System.EventHandler(this.mSaveColWidthAndOrd_Click);
            // 
            // FormEmployQuery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::VelbeTia.Properties.Resources.BackGround;
            this.ClientSize = new System.Drawing.Size(923, 564);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.panel1);
            this.MinimizeBox = false;
            this.Name = "FormEmployQuery";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "小红帽服务平台-员工管理";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormEmployQuery_FormClosing);
            this.Load += new System.EventHandler(this.FormEmployQuery_Load);
            this.Shown += new System.EventHandler(this.FormEmployQuery_Shown);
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
        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btResetKey;
        private System.Windows.Forms.Button btSearch;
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
        private System.Windows.Forms.ComboBox cbColumnVal;
        private System.Windows.Forms.ComboBox cbOperator;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbColumn;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btALL;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem mImportExcel;
        private System.Windows.Forms.ToolStripMenuItem mRefreash;
        private System.Windows.Forms.ToolStripMenuItem mUpdateInfo;
        private System.Windows.Forms.ToolStripMenuItem mInsertPerson;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem mSaveColWidthAndOrd;
        private System.Windows.Forms.Button btAddEmploy;
        
    }
}
