namespace VelbeTia
{
    partial class FormUserConfig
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
            this.chkSpeakVoice = new System.Windows.Forms.CheckBox();
            this.chkPrintLabel = new System.Windows.Forms.CheckBox();
            this.chkOldPackage = new System.Windows.Forms.CheckBox();
            this.chkMessageAfterEnter = new System.Windows.Forms.CheckBox();
            this.chkQRCodePaint = new System.Windows.Forms.CheckBox();
            this.lbDays = new System.Windows.Forms.Label();
            this.lbMaxFee = new System.Windows.Forms.Label();
            this.lbDefaultFee = new System.Windows.Forms.Label();
            this.lbDefaultExpress = new System.Windows.Forms.Label();
            this.lbFetchCodeRule = new System.Windows.Forms.Label();
            this.txtOldPackageDays = new System.Windows.Forms.TextBox();
            this.txtMaxFee = new System.Windows.Forms.TextBox();
            this.txtDefaultFee = new System.Windows.Forms.TextBox();
            this.cbDefaultExpress = new System.Windows.Forms.ComboBox();
            this.cbFetchCodeRule = new System.Windows.Forms.ComboBox();
            this.btSave = new System.Windows.Forms.Button();
            this.btClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // chkSpeakVoice
            // 
            this.chkSpeakVoice.AutoSize = true;
            this.chkSpeakVoice.Location = new System.Drawing.Point(20, 20);
            this.chkSpeakVoice.Name = "chkSpeakVoice";
            this.chkSpeakVoice.TabIndex = 0;
            this.chkSpeakVoice.Text = "出入时语音提示";
            this.chkSpeakVoice.UseVisualStyleBackColor = true;
            // 
            // chkPrintLabel
            // 
            this.chkPrintLabel.AutoSize = true;
            this.chkPrintLabel.Location = new System.Drawing.Point(20, 52);
            this.chkPrintLabel.Name = "chkPrintLabel";
            this.chkPrintLabel.TabIndex = 1;
            this.chkPrintLabel.Text = "入库标签打印";
            this.chkPrintLabel.UseVisualStyleBackColor = true;
            // 
            // chkOldPackage
            // 
            this.chkOldPackage.AutoSize = true;
            this.chkOldPackage.Location = new System.Drawing.Point(20, 84);
            this.chkOldPackage.Name = "chkOldPackage";
            this.chkOldPackage.TabIndex = 2;
            this.chkOldPackage.Text = "超过天数自动整理为历史包裹";
            this.chkOldPackage.UseVisualStyleBackColor = true;
            // 
            // chkMessageAfterEnter
            // 
            this.chkMessageAfterEnter.AutoSize = true;
            this.chkMessageAfterEnter.Location = new System.Drawing.Point(20, 244);
            this.chkMessageAfterEnter.Name = "chkMessageAfterEnter";
            this.chkMessageAfterEnter.TabIndex = 3;
            this.chkMessageAfterEnter.Text = "入库后发送到达短信";
            this.chkMessageAfterEnter.UseVisualStyleBackColor = true;
            // 
            // chkQRCodePaint
            // 
            this.chkQRCodePaint.AutoSize = true;
            this.chkQRCodePaint.Location = new System.Drawing.Point(20, 276);
            this.chkQRCodePaint.Name = "chkQRCodePaint";
            this.chkQRCodePaint.TabIndex = 4;
            this.chkQRCodePaint.Text = "查询结果中显示快递码";
            this.chkQRCodePaint.UseVisualStyleBackColor = true;
            // 
            // lbDays
            // 
            this.lbDays.AutoSize = true;
            this.lbDays.Location = new System.Drawing.Point(290, 87);
            this.lbDays.Name = "lbDays";
            this.lbDays.TabIndex = 5;
            this.lbDays.Text = "天";
            // 
            // lbMaxFee
            // 
            this.lbMaxFee.AutoSize = true;
            this.lbMaxFee.Location = new System.Drawing.Point(20, 119);
            this.lbMaxFee.Name = "lbMaxFee";
            this.lbMaxFee.TabIndex = 6;
            this.lbMaxFee.Text = "金额报警界限";
            // 
            // lbDefaultFee
            // 
            this.lbDefaultFee.AutoSize = true;
            this.lbDefaultFee.Location = new System.Drawing.Point(20, 151);
            this.lbDefaultFee.Name = "lbDefaultFee";
            this.lbDefaultFee.TabIndex = 7;
            this.lbDefaultFee.Text = "默认代收费";
            // 
            // lbDefaultExpress
            // 
            this.lbDefaultExpress.AutoSize = true;
            this.lbDefaultExpress.Location = new System.Drawing.Point(20, 183);
            this.lbDefaultExpress.Name = "lbDefaultExpress";
            this.lbDefaultExpress.TabIndex = 8;
            this.lbDefaultExpress.Text = "默认快递公司";
            // 
            // lbFetchCodeRule
            // 
            this.lbFetchCodeRule.AutoSize = true;
            this.lbFetchCodeRule.Location = new System.Drawing.Point(20, 215);
            this.lbFetchCodeRule.Name = "lbFetchCodeRule";
            this.lbFetchCodeRule.TabIndex = 9;
            this.lbFetchCodeRule.Text = "取件码生成规则";
            // 
            // txtOldPackageDays
            // 
            this.txtOldPackageDays.Location = new System.Drawing.Point(225, 82);
            this.txtOldPackageDays.Name = "txtOldPackageDays";
            this.txtOldPackageDays.Size = new System.Drawing.Size(60, 23);
            this.txtOldPackageDays.TabIndex = 10;
            // 
            // txtMaxFee
            // 
            this.txtMaxFee.Location = new System.Drawing.Point(225, 116);
            this.txtMaxFee.Name = "txtMaxFee";
            this.txtMaxFee.Size = new System.Drawing.Size(100, 23);
            this.txtMaxFee.TabIndex = 11;
            // 
            // txtDefaultFee
            // 
            this.txtDefaultFee.Location = new System.Drawing.Point(225, 148);
            this.txtDefaultFee.Name = "txtDefaultFee";
            this.txtDefaultFee.Size = new System.Drawing.Size(100, 23);
            this.txtDefaultFee.TabIndex = 12;
            // 
            // cbDefaultExpress
            // 
            this.cbDefaultExpress.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cbDefaultExpress.Location = new System.Drawing.Point(225, 180);
            this.cbDefaultExpress.Name = "cbDefaultExpress";
            this.cbDefaultExpress.Size = new System.Drawing.Size(160, 25);
            this.cbDefaultExpress.TabIndex = 13;
            // 
            // cbFetchCodeRule
            // 
            this.cbFetchCodeRule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFetchCodeRule.Location = new System.Drawing.Point(225, 212);
            this.cbFetchCodeRule.Name = "cbFetchCodeRule";
            this.cbFetchCodeRule.Size = new System.Drawing.Size(160, 25);
            this.cbFetchCodeRule.TabIndex = 14;
            // 
            // btSave
            // 
            this.btSave.Location = new System.Drawing.Point(225, 318);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(80, 28);
            this.btSave.TabIndex = 15;
            this.btSave.Text = "保存";
            this.btSave.UseVisualStyleBackColor = true;
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // btClose
            // 
            this.btClose.Location = new System.Drawing.Point(315, 318);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(80, 28);
            this.btClose.TabIndex = 16;
            this.btClose.Text = "关闭";
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // FormUserConfig
            // 
            this.AcceptButton = this.btSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btClose;
            this.ClientSize = new System.Drawing.Size(420, 370);
            this.Controls.Add(this.chkQRCodePaint);
            this.Controls.Add(this.chkMessageAfterEnter);
            this.Controls.Add(this.chkOldPackage);
            this.Controls.Add(this.chkPrintLabel);
            this.Controls.Add(this.chkSpeakVoice);
            this.Controls.Add(this.lbFetchCodeRule);
            this.Controls.Add(this.lbDefaultExpress);
            this.Controls.Add(this.lbDefaultFee);
            this.Controls.Add(this.lbMaxFee);
            this.Controls.Add(this.lbDays);
            this.Controls.Add(this.txtDefaultFee);
            this.Controls.Add(this.txtMaxFee);
            this.Controls.Add(this.txtOldPackageDays);
            this.Controls.Add(this.cbFetchCodeRule);
            this.Controls.Add(this.cbDefaultExpress);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.btSave);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormUserConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ixdanor【功能勾选设置】";
            this.Load += new System.EventHandler(this.FormUserConfig_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        internal System.Windows.Forms.CheckBox chkSpeakVoice;
        internal System.Windows.Forms.CheckBox chkPrintLabel;
        internal System.Windows.Forms.CheckBox chkOldPackage;
        internal System.Windows.Forms.CheckBox chkMessageAfterEnter;
        internal System.Windows.Forms.CheckBox chkQRCodePaint;
        internal System.Windows.Forms.Label lbDays;
        internal System.Windows.Forms.Label lbMaxFee;
        internal System.Windows.Forms.Label lbDefaultFee;
        internal System.Windows.Forms.Label lbDefaultExpress;
        internal System.Windows.Forms.Label lbFetchCodeRule;
        internal System.Windows.Forms.TextBox txtOldPackageDays;
        internal System.Windows.Forms.TextBox txtMaxFee;
        internal System.Windows.Forms.TextBox txtDefaultFee;
        internal System.Windows.Forms.ComboBox cbDefaultExpress;
        internal System.Windows.Forms.ComboBox cbFetchCodeRule;
        internal System.Windows.Forms.Button btSave;
        internal System.Windows.Forms.Button btClose;
    }
}
