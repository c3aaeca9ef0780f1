namespace VelbeTia
{
    partial class FormScanShelf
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
            this.label1 = new System.Windows.Forms.Label();
            this.txtExpressNO = new System.Windows.Forms.TextBox();
            this.lbShelf = new System.Windows.Forms.Label();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(15, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(330, 21);
            this.label1.TabIndex = 0;
            this.label1.Text = "请先扫描货架编码，再扫描包裹单号条码：";
            // 
            // txtExpressNO
            // 
            this.txtExpressNO.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtExpressNO.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtExpressNO.Location = new System.Drawing.Point(19, 38);
            this.txtExpressNO.MaxLength = 24;
            this.txtExpressNO.Name = "txtExpressNO";
            this.txtExpressNO.Size = new System.Drawing.Size(410, 35);
            this.txtExpressNO.TabIndex = 1;
            this.txtExpressNO.TextChanged += new System.EventHandler(this.txtExpressNO_TextChanged);
            this.txtExpressNO.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtExpressNO_KeyDown);
            // 
            // lbShelf
            // 
            this.lbShelf.AutoSize = true;
            this.lbShelf.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbShelf.ForeColor = System.Drawing.Color.Red;
            this.lbShelf.Location = new System.Drawing.Point(16, 80);
            this.lbShelf.Name = "lbShelf";
            this.lbShelf.Size = new System.Drawing.Size(121, 20);
            this.lbShelf.TabIndex = 2;
            this.lbShelf.Text = "当前货架：未设置";
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 12;
            this.listBox1.Location = new System.Drawing.Point(19, 106);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(410, 340);
            this.listBox1.TabIndex = 3;
            this.listBox1.TabStop = false;
            // 
            // FormScanShelf
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(448, 460);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.lbShelf);
            this.Controls.Add(this.txtExpressNO);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormScanShelf";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ixdanor-代收包裹货架扫码绑定-快捷 F9";
            this.Shown += new System.EventHandler(this.FormScanShelf_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtExpressNO;
        private System.Windows.Forms.Label lbShelf;
        private System.Windows.Forms.ListBox listBox1;
    }
}
