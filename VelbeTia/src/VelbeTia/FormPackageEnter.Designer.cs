namespace VelbeTia
{
    partial class FormPackageEnter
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
            this.label1 = new System.Windows.Forms.Label();
            this.cbExpressCompany = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtExpressNO = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtPhone = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtReceiver = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbShelf = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtFee = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cbRemark = new System.Windows.Forms.ComboBox();
            this.btEnter = new System.Windows.Forms.Button();
            this.lbxSuggest = new System.Windows.Forms.ListBox();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsslMessage = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.cbExpressCompany);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.txtExpressNO);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.txtPhone);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.txtReceiver);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.cbShelf);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.txtFee);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.cbRemark);
            this.panel1.Controls.Add(this.btEnter);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(600, 165);
            this.panel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.TabIndex = 10;
            this.label1.Text = "物流公司";
            // 
            // cbExpressCompany
            // 
            this.cbExpressCompany.Location = new System.Drawing.Point(85, 15);
            this.cbExpressCompany.Name = "cbExpressCompany";
            this.cbExpressCompany.Size = new System.Drawing.Size(190, 27);
            this.cbExpressCompany.TabIndex = 0;
            this.cbExpressCompany.KeyDown += new System.Windows.Forms.KeyEventHandler(this.field_KeyDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(300, 18);
            this.label2.Name = "label2";
            this.label2.TabIndex = 11;
            this.label2.Text = "物流单号";
            // 
            // txtExpressNO
            // 
            this.txtExpressNO.Location = new System.Drawing.Point(373, 15);
            this.txtExpressNO.Name = "txtExpressNO";
            this.txtExpressNO.Size = new System.Drawing.Size(210, 26);
            this.txtExpressNO.TabIndex = 1;
            this.txtExpressNO.KeyDown += new System.Windows.Forms.KeyEventHandler(this.field_KeyDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 53);
            this.label3.Name = "label3";
            this.label3.TabIndex = 12;
            this.label3.Text = "收货电话";
            // 
            // txtPhone
            // 
            this.txtPhone.Location = new System.Drawing.Point(85, 50);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(190, 26);
            this.txtPhone.TabIndex = 2;
            this.txtPhone.TextChanged += new System.EventHandler(this.txtPhone_TextChanged);
            this.txtPhone.KeyDown += new System.Windows.Forms.KeyEventHandler(this.field_KeyDown);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(300, 53);
            this.label4.Name = "label4";
            this.label4.TabIndex = 13;
            this.label4.Text = "收货人";
            // 
            // txtReceiver
            // 
            this.txtReceiver.Location = new System.Drawing.Point(373, 50);
            this.txtReceiver.Name = "txtReceiver";
            this.txtReceiver.Size = new System.Drawing.Size(210, 26);
            this.txtReceiver.TabIndex = 3;
            this.txtReceiver.TextChanged += new System.EventHandler(this.txtReceiver_TextChanged);
            this.txtReceiver.KeyDown += new System.Windows.Forms.KeyEventHandler(this.field_KeyDown);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 88);
            this.label5.Name = "label5";
            this.label5.TabIndex = 14;
            this.label5.Text = "货架";
            // 
            // cbShelf
            // 
            this.cbShelf.Location = new System.Drawing.Point(85, 85);
            this.cbShelf.Name = "cbShelf";
            this.cbShelf.Size = new System.Drawing.Size(190, 27);
            this.cbShelf.TabIndex = 4;
            this.cbShelf.KeyDown += new System.Windows.Forms.KeyEventHandler(this.field_KeyDown);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(300, 88);
            this.label6.Name = "label6";
            this.label6.TabIndex = 15;
            this.label6.Text = "代收费";
            // 
            // txtFee
            // 
            this.txtFee.Location = new System.Drawing.Point(373, 85);
            this.txtFee.Name = "txtFee";
            this.txtFee.Size = new System.Drawing.Size(210, 26);
            this.txtFee.TabIndex = 5;
            this.txtFee.KeyDown += new System.Windows.Forms.KeyEventHandler(this.field_KeyDown);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 123);
            this.label7.Name = "label7";
            this.label7.TabIndex = 16;
            this.label7.Text = "备注";
            // 
            // cbRemark
            // 
            this.cbRemark.Location = new System.Drawing.Point(85, 120);
            this.cbRemark.Name = "cbRemark";
            this.cbRemark.Size = new System.Drawing.Size(390, 27);
            this.cbRemark.TabIndex = 6;
            this.cbRemark.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbRemark_KeyDown);
            // 
            // btEnter
            // 
            this.btEnter.Location = new System.Drawing.Point(488, 117);
            this.btEnter.Name = "btEnter";
            this.btEnter.Size = new System.Drawing.Size(95, 32);
            this.btEnter.TabIndex = 7;
            this.btEnter.Text = "入仓";
            this.btEnter.UseVisualStyleBackColor = true;
            this.btEnter.Click += new System.EventHandler(this.btEnter_Click);
            // 
            // lbxSuggest
            // 
            this.lbxSuggest.Name = "lbxSuggest";
            this.lbxSuggest.Size = new System.Drawing.Size(210, 124);
            this.lbxSuggest.TabIndex = 9;
            this.lbxSuggest.TabStop = false;
            this.lbxSuggest.Visible = false;
            this.lbxSuggest.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbxSuggest_MouseClick);
            this.lbxSuggest.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lbxSuggest_KeyDown);
            // 
            // listBox1
            // 
            this.listBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox1.Location = new System.Drawing.Point(0, 165);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(600, 283);
            this.listBox1.TabIndex = 1;
            this.listBox1.TabStop = false;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsslMessage });
            this.statusStrip1.Location = new System.Drawing.Point(0, 448);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(600, 22);
            this.statusStrip1.TabIndex = 2;
            // 
            // tsslMessage
            // 
            this.tsslMessage.Name = "tsslMessage";
            this.tsslMessage.Text = "录入单号后回车，逐项录入，备注处回车即入仓";
            // 
            // FormPackageEnter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(600, 470);
            this.Controls.Add(this.lbxSuggest);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusStrip1);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormPackageEnter";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ixdanor-代收包裹入仓-快捷 F7";
            this.VisibleChanged += new System.EventHandler(this.FormPackageEnter_VisibleChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormPackageEnter_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbExpressCompany;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtExpressNO;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtPhone;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtReceiver;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbShelf;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtFee;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cbRemark;
        private System.Windows.Forms.Button btEnter;
        private System.Windows.Forms.ListBox lbxSuggest;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tsslMessage;
    }
}
