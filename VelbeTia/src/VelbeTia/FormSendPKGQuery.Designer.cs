namespace VelbeTia
{
    partial class FormSendPKGQuery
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelSearch = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.filterKey = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.filterCompany = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.filterState = new System.Windows.Forms.ComboBox();
            this.btSearch = new System.Windows.Forms.Button();
            this.btResetKey = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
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
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mSetState = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mDeleteSel = new System.Windows.Forms.ToolStripMenuItem();
            this.panelSearch.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.contextMenuStripGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelSearch
            // 
            this.panelSearch.BackColor = System.Drawing.Color.Transparent;
            this.panelSearch.Controls.Add(this.label1);
            this.panelSearch.Controls.Add(this.filterKey);
            this.panelSearch.Controls.Add(this.label2);
            this.panelSearch.Controls.Add(this.filterCompany);
            this.panelSearch.Controls.Add(this.label3);
            this.panelSearch.Controls.Add(this.filterState);
            this.panelSearch.Controls.Add(this.btSearch);
            this.panelSearch.Controls.Add(this.btResetKey);
            this.panelSearch.Controls.Add(this.label4);
            this.panelSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSearch.Location = new System.Drawing.Point(0, 0);
            this.panelSearch.Name = "panelSearch";
            this.panelSearch.Size = new System.Drawing.Size(923, 64);
            this.panelSearch.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "关键字：";
            // 
            // filterKey
            // 
            this.filterKey.Location = new System.Drawing.Point(68, 11);
            this.filterKey.Name = "filterKey";
            this.filterKey.Size = new System.Drawing.Size(180, 21);
            this.filterKey.TabIndex = 1;
            this.filterKey.TextChanged += new System.EventHandler(this.filter_Changed);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(264, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "物流公司：";
            // 
            // filterCompany
            // 
            this.filterCompany.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.filterCompany.FormattingEnabled = true;
            this.filterCompany.Location = new System.Drawing.Point(330, 11);
            this.filterCompany.Name = "filterCompany";
            this.filterCompany.Size = new System.Drawing.Size(130, 20);
            this.filterCompany.TabIndex = 3;
            this.filterCompany.SelectedIndexChanged += new System.EventHandler(this.filter_Changed);
            this.filterCompany.Enter += new System.EventHandler(this.filterCompany_Enter);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(476, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "状态：";
            // 
            // filterState
            // 
            this.filterState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.filterState.FormattingEnabled = true;
            this.filterState.Location = new System.Drawing.Point(518, 11);
            this.filterState.Name = "filterState";
            this.filterState.Size = new System.Drawing.Size(100, 20);
            this.filterState.TabIndex = 5;
            this.filterState.SelectedIndexChanged += new System.EventHandler(this.filter_Changed);
            // 
            // btSearch
            // 
            this.btSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btSearch.Location = new System.Drawing.Point(636, 9);
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new System.Drawing.Size(67, 25);
            this.btSearch.TabIndex = 6;
            this.btSearch.Text = "查询";
            this.btSearch.UseVisualStyleBackColor = true;
            this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
            // 
            // btResetKey
            // 
            this.btResetKey.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btResetKey.Location = new System.Drawing.Point(709, 9);
            this.btResetKey.Name = "btResetKey";
            this.btResetKey.Size = new System.Drawing.Size(67, 25);
            this.btResetKey.TabIndex = 7;
            this.btResetKey.Text = "重置";
            this.btResetKey.UseVisualStyleBackColor = true;
            this.btResetKey.Click += new System.EventHandler(this.btResetKey_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Gray;
            this.label4.Location = new System.Drawing.Point(12, 42);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(413, 12);
            this.label4.TabIndex = 8;
            this.label4.Text = "关键字可查物流单号、收货人（简码）、收货电话；表格右键可设置状态、删除、导出";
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
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToOrderColumns = true;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.AliceBlue;
            this.dataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.LightSteelBlue;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.Info;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.ContextMenuStrip = this.contextMenuStripGrid;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.GridColor = System.Drawing.Color.LightSkyBlue;
            this.dataGridView1.Location = new System.Drawing.Point(0, 64);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersWidth = 20;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(923, 478);
            this.dataGridView1.TabIndex = 2;
            this.dataGridView1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView1_CellFormatting);
            // 
            // contextMenuStripGrid
            // 
            this.contextMenuStripGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mRefreash,
            this.mExportExcel,
            this.toolStripSeparator1,
            this.mSetState,
            this.toolStripSeparator2,
            this.mDeleteSel});
            this.contextMenuStripGrid.Name = "contextMenuStripGrid";
            this.contextMenuStripGrid.Size = new System.Drawing.Size(161, 104);
            this.contextMenuStripGrid.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripGrid_Opening);
            // 
            // mRefreash
            // 
            this.mRefreash.Name = "mRefreash";
            this.mRefreash.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.mRefreash.Size = new System.Drawing.Size(160, 22);
            this.mRefreash.Text = "刷新";
            this.mRefreash.Click += new System.EventHandler(this.mRefreash_Click);
            // 
            // mExportExcel
            // 
            this.mExportExcel.Name = "mExportExcel";
            this.mExportExcel.Size = new System.Drawing.Size(160, 22);
            this.mExportExcel.Text = "表格导出到Excel";
            this.mExportExcel.Click += new System.EventHandler(this.mExportExcel_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(157, 6);
            // 
            // mSetState
            // 
            this.mSetState.Name = "mSetState";
            this.mSetState.Size = new System.Drawing.Size(160, 22);
            this.mSetState.Text = "设置状态";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(157, 6);
            // 
            // mDeleteSel
            // 
            this.mDeleteSel.Image = global::VelbeTia.Properties.Resources.delete;
            this.mDeleteSel.Name = "mDeleteSel";
            this.mDeleteSel.Size = new System.Drawing.Size(160, 22);
            this.mDeleteSel.Text = "删除选中";
            this.mDeleteSel.Click += new System.EventHandler(this.mDeleteSel_Click);
            // 
            // FormSendPKGQuery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::VelbeTia.Properties.Resources.BackGround;
            this.ClientSize = new System.Drawing.Size(923, 564);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.panelSearch);
            this.MinimizeBox = false;
            this.Name = "FormSendPKGQuery";
            this.Text = "ixdanor-代寄包裹查询";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.VisibleChanged += new System.EventHandler(this.FormSendPKGQuery_VisibleChanged);
            this.panelSearch.ResumeLayout(false);
            this.panelSearch.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.contextMenuStripGrid.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel panelSearch;
        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.TextBox filterKey;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox filterCompany;
        private System.Windows.Forms.Label label3;
        internal System.Windows.Forms.ComboBox filterState;
        private System.Windows.Forms.Button btSearch;
        private System.Windows.Forms.Button btResetKey;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel tsslSearchCount;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel4;
        private System.Windows.Forms.ToolStripStatusLabel tsslSystemCount;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel5;
        private System.Windows.Forms.ToolStripStatusLabel tsslMessage;
        internal System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripGrid;
        private System.Windows.Forms.ToolStripMenuItem mRefreash;
        private System.Windows.Forms.ToolStripMenuItem mExportExcel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mSetState;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem mDeleteSel;
    }
}
