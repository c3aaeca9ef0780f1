namespace VelbeTia
{
    partial class FormSendPackage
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtReceiver = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPhone = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtProvince = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtCity = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtTown = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtCompany = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtSender = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtSenderPhone = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtSenderAddress = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cbExpress = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtExpressNO = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtGoods = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtWeight = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtInsureValue = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtFeeExpress = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.btSave = new System.Windows.Forms.Button();
            this.btSelectPerson = new System.Windows.Forms.Button();
            this.btCopyAddress = new System.Windows.Forms.Button();
            this.btAddressFormat = new System.Windows.Forms.Button();
            this.btClear = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtReceiver);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtPhone);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtProvince);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtCity);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txtTown);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.txtAddress);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.txtCompany);
            this.groupBox1.Location = new System.Drawing.Point(12, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(536, 138);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "收件人";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "收件人：";
            // 
            // txtReceiver
            // 
            this.txtReceiver.Location = new System.Drawing.Point(76, 22);
            this.txtReceiver.Name = "txtReceiver";
            this.txtReceiver.Size = new System.Drawing.Size(146, 21);
            this.txtReceiver.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(236, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "电话：";
            // 
            // txtPhone
            // 
            this.txtPhone.Location = new System.Drawing.Point(302, 22);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(218, 21);
            this.txtPhone.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 54);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "省：";
            // 
            // txtProvince
            // 
            this.txtProvince.Location = new System.Drawing.Point(76, 50);
            this.txtProvince.Name = "txtProvince";
            this.txtProvince.Size = new System.Drawing.Size(120, 21);
            this.txtProvince.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(206, 54);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 7;
            this.label4.Text = "市：";
            // 
            // txtCity
            // 
            this.txtCity.Location = new System.Drawing.Point(236, 50);
            this.txtCity.Name = "txtCity";
            this.txtCity.Size = new System.Drawing.Size(110, 21);
            this.txtCity.TabIndex = 8;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(356, 54);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 9;
            this.label5.Text = "区县：";
            // 
            // txtTown
            // 
            this.txtTown.Location = new System.Drawing.Point(400, 50);
            this.txtTown.Name = "txtTown";
            this.txtTown.Size = new System.Drawing.Size(120, 21);
            this.txtTown.TabIndex = 10;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 82);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 12);
            this.label6.TabIndex = 11;
            this.label6.Text = "地址：";
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(76, 78);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(444, 21);
            this.txtAddress.TabIndex = 12;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 110);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 12);
            this.label7.TabIndex = 13;
            this.label7.Text = "公司：";
            // 
            // txtCompany
            // 
            this.txtCompany.Location = new System.Drawing.Point(76, 106);
            this.txtCompany.Name = "txtCompany";
            this.txtCompany.Size = new System.Drawing.Size(444, 21);
            this.txtCompany.TabIndex = 14;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.txtSender);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.txtSenderPhone);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.txtSenderAddress);
            this.groupBox2.Location = new System.Drawing.Point(12, 152);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(536, 82);
            this.groupBox2.TabIndex = 20;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "寄件人";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 26);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 15;
            this.label8.Text = "寄件人：";
            // 
            // txtSender
            // 
            this.txtSender.Location = new System.Drawing.Point(76, 22);
            this.txtSender.Name = "txtSender";
            this.txtSender.Size = new System.Drawing.Size(146, 21);
            this.txtSender.TabIndex = 16;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(236, 26);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(41, 12);
            this.label9.TabIndex = 17;
            this.label9.Text = "电话：";
            // 
            // txtSenderPhone
            // 
            this.txtSenderPhone.Location = new System.Drawing.Point(302, 22);
            this.txtSenderPhone.Name = "txtSenderPhone";
            this.txtSenderPhone.Size = new System.Drawing.Size(218, 21);
            this.txtSenderPhone.TabIndex = 18;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(8, 54);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(41, 12);
            this.label10.TabIndex = 19;
            this.label10.Text = "地址：";
            // 
            // txtSenderAddress
            // 
            this.txtSenderAddress.Location = new System.Drawing.Point(76, 50);
            this.txtSenderAddress.Name = "txtSenderAddress";
            this.txtSenderAddress.Size = new System.Drawing.Size(444, 21);
            this.txtSenderAddress.TabIndex = 20;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.cbExpress);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.txtExpressNO);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.txtGoods);
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Controls.Add(this.txtWeight);
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Controls.Add(this.txtInsureValue);
            this.groupBox3.Controls.Add(this.label16);
            this.groupBox3.Controls.Add(this.txtFeeExpress);
            this.groupBox3.Controls.Add(this.label17);
            this.groupBox3.Controls.Add(this.txtRemark);
            this.groupBox3.Location = new System.Drawing.Point(12, 240);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(536, 138);
            this.groupBox3.TabIndex = 34;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "包裹";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(8, 26);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(65, 12);
            this.label11.TabIndex = 21;
            this.label11.Text = "物流公司：";
            // 
            // cbExpress
            // 
            this.cbExpress.FormattingEnabled = true;
            this.cbExpress.Location = new System.Drawing.Point(76, 22);
            this.cbExpress.Name = "cbExpress";
            this.cbExpress.Size = new System.Drawing.Size(146, 20);
            this.cbExpress.TabIndex = 22;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(236, 26);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(65, 12);
            this.label12.TabIndex = 23;
            this.label12.Text = "物流单号：";
            // 
            // txtExpressNO
            // 
            this.txtExpressNO.Location = new System.Drawing.Point(302, 22);
            this.txtExpressNO.Name = "txtExpressNO";
            this.txtExpressNO.Size = new System.Drawing.Size(218, 21);
            this.txtExpressNO.TabIndex = 24;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(8, 54);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(41, 12);
            this.label13.TabIndex = 25;
            this.label13.Text = "物品：";
            // 
            // txtGoods
            // 
            this.txtGoods.Location = new System.Drawing.Point(76, 50);
            this.txtGoods.Name = "txtGoods";
            this.txtGoods.Size = new System.Drawing.Size(146, 21);
            this.txtGoods.TabIndex = 26;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(236, 54);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(41, 12);
            this.label14.TabIndex = 27;
            this.label14.Text = "重量：";
            // 
            // txtWeight
            // 
            this.txtWeight.Location = new System.Drawing.Point(302, 50);
            this.txtWeight.Name = "txtWeight";
            this.txtWeight.Size = new System.Drawing.Size(218, 21);
            this.txtWeight.TabIndex = 28;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(8, 82);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(41, 12);
            this.label15.TabIndex = 29;
            this.label15.Text = "保价：";
            // 
            // txtInsureValue
            // 
            this.txtInsureValue.Location = new System.Drawing.Point(76, 78);
            this.txtInsureValue.Name = "txtInsureValue";
            this.txtInsureValue.Size = new System.Drawing.Size(146, 21);
            this.txtInsureValue.TabIndex = 30;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(236, 82);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(41, 12);
            this.label16.TabIndex = 31;
            this.label16.Text = "运费：";
            // 
            // txtFeeExpress
            // 
            this.txtFeeExpress.Location = new System.Drawing.Point(302, 78);
            this.txtFeeExpress.Name = "txtFeeExpress";
            this.txtFeeExpress.Size = new System.Drawing.Size(218, 21);
            this.txtFeeExpress.TabIndex = 32;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(8, 110);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(41, 12);
            this.label17.TabIndex = 33;
            this.label17.Text = "备注：";
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(76, 106);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(444, 21);
            this.txtRemark.TabIndex = 34;
            // 
            // btSave
            // 
            this.btSave.Location = new System.Drawing.Point(12, 390);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(96, 28);
            this.btSave.TabIndex = 35;
            this.btSave.Text = "保存";
            this.btSave.UseVisualStyleBackColor = true;
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // btSelectPerson
            // 
            this.btSelectPerson.Location = new System.Drawing.Point(122, 390);
            this.btSelectPerson.Name = "btSelectPerson";
            this.btSelectPerson.Size = new System.Drawing.Size(96, 28);
            this.btSelectPerson.TabIndex = 36;
            this.btSelectPerson.Text = "选择收货人";
            this.btSelectPerson.UseVisualStyleBackColor = true;
            this.btSelectPerson.Click += new System.EventHandler(this.btSelectPerson_Click);
            // 
            // btCopyAddress
            // 
            this.btCopyAddress.Location = new System.Drawing.Point(232, 390);
            this.btCopyAddress.Name = "btCopyAddress";
            this.btCopyAddress.Size = new System.Drawing.Size(96, 28);
            this.btCopyAddress.TabIndex = 37;
            this.btCopyAddress.Text = "复制地址";
            this.btCopyAddress.UseVisualStyleBackColor = true;
            this.btCopyAddress.Click += new System.EventHandler(this.btCopyAddress_Click);
            // 
            // btAddressFormat
            // 
            this.btAddressFormat.Location = new System.Drawing.Point(342, 390);
            this.btAddressFormat.Name = "btAddressFormat";
            this.btAddressFormat.Size = new System.Drawing.Size(96, 28);
            this.btAddressFormat.TabIndex = 38;
            this.btAddressFormat.Text = "地址格式";
            this.btAddressFormat.UseVisualStyleBackColor = true;
            this.btAddressFormat.Click += new System.EventHandler(this.btAddressFormat_Click);
            // 
            // btClear
            // 
            this.btClear.Location = new System.Drawing.Point(452, 390);
            this.btClear.Name = "btClear";
            this.btClear.Size = new System.Drawing.Size(96, 28);
            this.btClear.TabIndex = 39;
            this.btClear.Text = "清空";
            this.btClear.UseVisualStyleBackColor = true;
            this.btClear.Click += new System.EventHandler(this.btClear_Click);
            // 
            // FormSendPackage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(560, 430);
            this.Controls.Add(this.btClear);
            this.Controls.Add(this.btAddressFormat);
            this.Controls.Add(this.btCopyAddress);
            this.Controls.Add(this.btSelectPerson);
            this.Controls.Add(this.btSave);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSendPackage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ixdanor-新寄包裹";
            this.Load += new System.EventHandler(this.FormSendPackage_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.TextBox txtReceiver;
        private System.Windows.Forms.Label label2;
        internal System.Windows.Forms.TextBox txtPhone;
        private System.Windows.Forms.Label label3;
        internal System.Windows.Forms.TextBox txtProvince;
        private System.Windows.Forms.Label label4;
        internal System.Windows.Forms.TextBox txtCity;
        private System.Windows.Forms.Label label5;
        internal System.Windows.Forms.TextBox txtTown;
        private System.Windows.Forms.Label label6;
        internal System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.Label label7;
        internal System.Windows.Forms.TextBox txtCompany;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label8;
        internal System.Windows.Forms.TextBox txtSender;
        private System.Windows.Forms.Label label9;
        internal System.Windows.Forms.TextBox txtSenderPhone;
        private System.Windows.Forms.Label label10;
        internal System.Windows.Forms.TextBox txtSenderAddress;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label11;
        internal System.Windows.Forms.ComboBox cbExpress;
        private System.Windows.Forms.Label label12;
        internal System.Windows.Forms.TextBox txtExpressNO;
        private System.Windows.Forms.Label label13;
        internal System.Windows.Forms.TextBox txtGoods;
        private System.Windows.Forms.Label label14;
        internal System.Windows.Forms.TextBox txtWeight;
        private System.Windows.Forms.Label label15;
        internal System.Windows.Forms.TextBox txtInsureValue;
        private System.Windows.Forms.Label label16;
        internal System.Windows.Forms.TextBox txtFeeExpress;
        private System.Windows.Forms.Label label17;
        internal System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.Button btSave;
        private System.Windows.Forms.Button btSelectPerson;
        private System.Windows.Forms.Button btCopyAddress;
        private System.Windows.Forms.Button btAddressFormat;
        private System.Windows.Forms.Button btClear;
    }
}
