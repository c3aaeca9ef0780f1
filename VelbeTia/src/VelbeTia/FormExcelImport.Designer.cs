namespace VelbeTia
{
    partial class FormExcelImport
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
            this.txtFile = new System.Windows.Forms.TextBox();
            this.btBrowse = new System.Windows.Forms.Button();
            this.lbInfo = new System.Windows.Forms.Label();
            this.btImport = new System.Windows.Forms.Button();
            this.btClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.Text = "文件：";
            // 
            // txtFile
            // 
            this.txtFile.Location = new System.Drawing.Point(66, 20);
            this.txtFile.Name = "txtFile";
            this.txtFile.Size = new System.Drawing.Size(320, 21);
            this.txtFile.TabIndex = 0;
            // 
            // btBrowse
            // 
            this.btBrowse.Location = new System.Drawing.Point(392, 18);
            this.btBrowse.Name = "btBrowse";
            this.btBrowse.Size = new System.Drawing.Size(70, 25);
            this.btBrowse.TabIndex = 1;
            this.btBrowse.Text = "浏览...";
            this.btBrowse.UseVisualStyleBackColor = true;
            this.btBrowse.Click += new System.EventHandler(this.btBrowse_Click);
            // 
            // lbInfo
            // 
            this.lbInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lbInfo.Location = new System.Drawing.Point(20, 54);
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Size = new System.Drawing.Size(442, 36);
            this.lbInfo.Text = "(请选择“表格导出到Excel”导出的CSV文件，第一行为列标题，须有“收货人”列；收货人和电话都相同的已有记录将跳过)";
            // 
            // btImport
            // 
            this.btImport.Location = new System.Drawing.Point(306, 100);
            this.btImport.Name = "btImport";
            this.btImport.Size = new System.Drawing.Size(75, 25);
            this.btImport.TabIndex = 2;
            this.btImport.Text = "开始导入";
            this.btImport.UseVisualStyleBackColor = true;
            this.btImport.Click += new System.EventHandler(this.btImport_Click);
            // 
            // btClose
            // 
            this.btClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btClose.Location = new System.Drawing.Point(387, 100);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(75, 25);
            this.btClose.TabIndex = 3;
            this.btClose.Text = "关闭";
            this.btClose.UseVisualStyleBackColor = true;
            // 
            // FormExcelImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btClose;
            this.ClientSize = new System.Drawing.Size(480, 140);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtFile);
            this.Controls.Add(this.btBrowse);
            this.Controls.Add(this.lbInfo);
            this.Controls.Add(this.btImport);
            this.Controls.Add(this.btClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormExcelImport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "从Excel导入本地收货人";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtFile;
        private System.Windows.Forms.Button btBrowse;
        private System.Windows.Forms.Label lbInfo;
        private System.Windows.Forms.Button btImport;
        private System.Windows.Forms.Button btClose;
    }
}
