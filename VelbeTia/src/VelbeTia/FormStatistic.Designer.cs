namespace VelbeTia
{
    partial class FormStatistic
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.btLastMonth = new System.Windows.Forms.Button();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.btThisMonth = new System.Windows.Forms.Button();
            this.btYestody = new System.Windows.Forms.Button();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.btReStatictic = new System.Windows.Forms.Button();
            this.lbDate = new System.Windows.Forms.Label();
            this.txtShowText = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rdoOperator = new System.Windows.Forms.RadioButton();
            this.rdoExpress = new System.Windows.Forms.RadioButton();
            this.rdoSite = new System.Windows.Forms.RadioButton();
            this.rdoShelf = new System.Windows.Forms.RadioButton();
            this.rdoNoGroup = new System.Windows.Forms.RadioButton();
            this.btToday = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::VelbeTia.Properties.Resources.BackGround;
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.btReStatictic);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(859, 168);
            this.panel1.TabIndex = 1;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.BackColor = System.Drawing.Color.Transparent;
            this.radioButton2.Location = new System.Drawing.Point(161, 19);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(190, 21);
            this.radioButton2.TabIndex = 17;
            this.radioButton2.Text = "签收日期(不含问题件和未签收)";
            this.radioButton2.UseVisualStyleBackColor = false;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.BackColor = System.Drawing.Color.Transparent;
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new System.Drawing.Point(81, 19);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(74, 21);
            this.radioButton1.TabIndex = 16;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "入仓日期";
            this.radioButton1.UseVisualStyleBackColor = false;
            // 
            // btLastMonth
            // 
            this.btLastMonth.BackColor = System.Drawing.SystemColors.HotTrack;
            this.btLastMonth.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btLastMonth.ForeColor = System.Drawing.SystemColors.Window;
            this.btLastMonth.Location = new System.Drawing.Point(694, 41);
            this.btLastMonth.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btLastMonth.Name = "btLastMonth";
            this.btLastMonth.Size = new System.Drawing.Size(57, 28);
            this.btLastMonth.TabIndex = 14;
            this.btLastMonth.Text = "上月";
            this.btLastMonth.UseVisualStyleBackColor = false;
            this.btLastMonth.Click += new System.EventHandler(this.btLastMonth_Click);
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.Location = new System.Drawing.Point(305, 44);
            this.dateTimePicker2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dateTimePicker2.MaxDate = new System.DateTime(2088, 12, 31, 0, 0, 0, 0);
            this.dateTimePicker2.MinDate = new System.DateTime(2019, 6, 1, 0, 0, 0, 0);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(140, 23);
            this.dateTimePicker2.TabIndex = 12;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(233, 47);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 17);
            this.label3.TabIndex = 13;
            this.label3.Text = "00:00:00 到";
            // 
            // btThisMonth
            // 
            this.btThisMonth.BackColor = System.Drawing.SystemColors.HotTrack;
            this.btThisMonth.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btThisMonth.ForeColor = System.Drawing.SystemColors.Window;
            this.btThisMonth.Location = new System.Drawing.Point(630, 41);
            this.btThisMonth.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btThisMonth.Name = "btThisMonth";
            this.btThisMonth.Size = new System.Drawing.Size(57, 28);
            this.btThisMonth.TabIndex = 9;
            this.btThisMonth.Text = "本月";
            this.btThisMonth.UseVisualStyleBackColor = false;
            this.btThisMonth.Click += new System.EventHandler(this.btThisMonth_Click);
            // 
            // btYestody
            // 
            this.btYestody.BackColor = System.Drawing.SystemColors.HotTrack;
            this.btYestody.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btYestody.ForeColor = System.Drawing.SystemColors.Window;
            this.btYestody.Location = new System.Drawing.Point(565, 41);
            this.btYestody.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btYestody.Name = "btYestody";
            this.btYestody.Size = new System.Drawing.Size(57, 28);
            this.btYestody.TabIndex = 7;
            this.btYestody.Text = "昨天";
            this.btYestody.UseVisualStyleBackColor = false;
            this.btYestody.Click += new System.EventHandler(this.btYestody_Click);
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(96, 44);
            this.dateTimePicker1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dateTimePicker1.MaxDate = new System.DateTime(2088, 12, 31, 0, 0, 0, 0);
            this.dateTimePicker1.MinDate = new System.DateTime(2019, 6, 1, 0, 0, 0, 0);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(139, 23);
            this.dateTimePicker1.TabIndex = 1;
            // 
            // btReStatictic
            // 
            this.btReStatictic.BackColor = System.Drawing.SystemColors.HotTrack;
            this.btReStatictic.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btReStatictic.ForeColor = System.Drawing.SystemColors.Window;
            this.btReStatictic.Location = new System.Drawing.Point(83, 128);
            this.btReStatictic.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btReStatictic.Name = "btReStatictic";
            this.btReStatictic.Size = new System.Drawing.Size(106, 28);
            this.btReStatictic.TabIndex = 0;
            this.btReStatictic.Text = "开始统计";
            this.btReStatictic.UseVisualStyleBackColor = false;
            this.btReStatictic.Click += new System.EventHandler(this.btReStatictic_Click);
            // 
            // lbDate
            // 
            this.lbDate.AutoSize = true;
            this.lbDate.BackColor = System.Drawing.Color.Transparent;
            this.lbDate.Location = new System.Drawing.Point(19, 47);
            this.lbDate.Name = "lbDate";
            this.lbDate.Size = new System.Drawing.Size(80, 17);
            this.lbDate.TabIndex = 2;
            this.lbDate.Text = "统计日期：从";
            // 
            // txtShowText
            // 
            this.txtShowText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtShowText.Location = new System.Drawing.Point(0, 168);
            this.txtShowText.Multiline = true;
            this.txtShowText.Name = "txtShowText";
            this.txtShowText.Size = new System.Drawing.Size(859, 363);
            this.txtShowText.TabIndex = 2;
            this.txtShowText.WordWrap = false;
            this.txtShowText.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.textBox1_MouseDoubleClick);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(444, 47);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 17);
            this.label4.TabIndex = 18;
            this.label4.Text = "00:00:00";
            // 
            // groupBox1
            // 
            this.groupBox1.BackgroundImage = global::VelbeTia.Properties.Resources.BackGround;
            this.groupBox1.Controls.Add(this.btToday);
            this.groupBox1.Controls.Add(this.radioButton2);
            this.groupBox1.Controls.Add(this.radioButton1);
            this.groupBox1.Controls.Add(this.btLastMonth);
            this.groupBox1.Controls.Add(this.dateTimePicker2);
            this.groupBox1.Controls.Add(this.dateTimePicker1);
            this.groupBox1.Controls.Add(this.btThisMonth);
            this.groupBox1.Controls.Add(this.btYestody);
            this.groupBox1.Controls.Add(this.lbDate);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(859, 75);
            this.groupBox1.TabIndex = 19;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "统计日期选项";
            // 
            // groupBox2
            // 
            this.groupBox2.BackgroundImage = global::VelbeTia.Properties.Resources.BackGround;
            this.groupBox2.Controls.Add(this.rdoNoGroup);
            this.groupBox2.Controls.Add(this.rdoSite);
            this.groupBox2.Controls.Add(this.rdoShelf);
            this.groupBox2.Controls.Add(this.rdoOperator);
            this.groupBox2.Controls.Add(this.rdoExpress);
            this.groupBox2.Location = new System.Drawing.Point(61, 77);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(498, 43);
            this.groupBox2.TabIndex = 20;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "分组选项";
            // 
            // rdoOperator
            // 
            this.rdoOperator.AutoSize = true;
            this.rdoOperator.BackColor = System.Drawing.Color.Transparent;
            this.rdoOperator.Location = new System.Drawing.Point(100, 17);
            this.rdoOperator.Name = "rdoOperator";
            this.rdoOperator.Size = new System.Drawing.Size(62, 21);
            this.rdoOperator.TabIndex = 19;
            this.rdoOperator.Text = "入仓员";
            this.rdoOperator.UseVisualStyleBackColor = false;
            // 
            // rdoExpress
            // 
            this.rdoExpress.AutoSize = true;
            this.rdoExpress.BackColor = System.Drawing.Color.Transparent;
            this.rdoExpress.Checked = true;
            this.rdoExpress.Location = new System.Drawing.Point(20, 17);
            this.rdoExpress.Name = "rdoExpress";
            this.rdoExpress.Size = new System.Drawing.Size(74, 21);
            this.rdoExpress.TabIndex = 18;
            this.rdoExpress.Text = "物流公司";
            this.rdoExpress.UseVisualStyleBackColor = false;
            // 
            // rdoSite
            // 
            this.rdoSite.AutoSize = true;
            this.rdoSite.BackColor = System.Drawing.Color.Transparent;
            this.rdoSite.Location = new System.Drawing.Point(261, 17);
            this.rdoSite.Name = "rdoSite";
            this.rdoSite.Size = new System.Drawing.Size(74, 21);
            this.rdoSite.TabIndex = 21;
            this.rdoSite.Text = "站点用户";
            this.rdoSite.UseVisualStyleBackColor = false;
            // 
            // rdoShelf
            // 
            this.rdoShelf.AutoSize = true;
            this.rdoShelf.BackColor = System.Drawing.Color.Transparent;
            this.rdoShelf.Location = new System.Drawing.Point(181, 17);
            this.rdoShelf.Name = "rdoShelf";
            this.rdoShelf.Size = new System.Drawing.Size(50, 21);
            this.rdoShelf.TabIndex = 20;
            this.rdoShelf.Text = "货架";
            this.rdoShelf.UseVisualStyleBackColor = false;
            // 
            // rdoNoGroup
            // 
            this.rdoNoGroup.AutoSize = true;
            this.rdoNoGroup.BackColor = System.Drawing.Color.Transparent;
            this.rdoNoGroup.Location = new System.Drawing.Point(348, 17);
            this.rdoNoGroup.Name = "rdoNoGroup";
            this.rdoNoGroup.Size = new System.Drawing.Size(62, 21);
            this.rdoNoGroup.TabIndex = 22;
            this.rdoNoGroup.Text = "不分组";
            this.rdoNoGroup.UseVisualStyleBackColor = false;
            // 
            // btToday
            // 
            this.btToday.BackColor = System.Drawing.SystemColors.HotTrack;
            this.btToday.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btToday.ForeColor = System.Drawing.SystemColors.Window;
            this.btToday.Location = new System.Drawing.Point(501, 41);
            this.btToday.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btToday.Name = "btToday";
            this.btToday.Size = new System.Drawing.Size(57, 28);
            this.btToday.TabIndex = 6;
            this.btToday.Text = "今天";
            this.btToday.UseVisualStyleBackColor = false;
            this.btToday.Click += new System.EventHandler(this.btToday_Click);
            // 
            // FormStatistic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::VelbeTia.Properties.Resources.BackGround;
            this.ClientSize = new System.Drawing.Size(859, 531);
            this.Controls.Add(this.txtShowText);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormStatistic";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ixdanor【代收包裹统计】";
            this.Shown += new System.EventHandler(this.FormStatistic_Shown);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Button btReStatictic;
        private System.Windows.Forms.Label lbDate;
        private System.Windows.Forms.TextBox txtShowText;
        private System.Windows.Forms.Button btYestody;
        private System.Windows.Forms.Button btThisMonth;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.Button btLastMonth;
        private System.Windows.Forms.DateTimePicker dateTimePicker2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rdoSite;
        private System.Windows.Forms.RadioButton rdoShelf;
        private System.Windows.Forms.RadioButton rdoOperator;
        private System.Windows.Forms.RadioButton rdoExpress;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rdoNoGroup;
        private System.Windows.Forms.Button btToday;
    }
}
