using System.Windows.Forms;
using System.Drawing;
using System;
using System.Collections.Generic;
namespace VelbeTia
{
    public class FormSendMessge : Form
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 额外变量
        /// </summary>
        public List<String> IDList=null;

  

        public FormSendMessge()
        {
            InitializeComponent();
        }

        private void richTextBox1_TextChanged(object sender, EventArgs e)
        {

        }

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
            this.panel1 = new Panel();
            this.llMsgFeePay = new System.Windows.Forms.LinkLabel();
            this.llMsgRemain = new System.Windows.Forms.LinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.listVievMsg = new System.Windows.Forms.ListView();
            this.ID = new System.Windows.Forms.ColumnHeader();
            this.SMSType = new System.Windows.Forms.ColumnHeader();
            this.Handeset = new System.Windows.Forms.ColumnHeader();
            this.Receiver = new System.Windows.Forms.ColumnHeader();
            this.Num = new System.Windows.Forms.ColumnHeader();
            this.Code = new System.Windows.Forms.ColumnHeader();
            this.Module = new System.Windows.Forms.ColumnHeader();
            this.UserName = new System.Windows.Forms.ColumnHeader();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.linkLabel1);
            this.panel1.Controls.Add(this.llMsgFeePay);
            this.panel1.Controls.Add(this.llMsgRemain);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(835, 61);
            this.panel1.TabIndex = 0;
            // 
            // llMsgFeePay
            // 
            this.llMsgFeePay.AutoSize = true;
            this.llMsgFeePay.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.llMsgFeePay.Location = new System.Drawing.Point(228, 12);
            this.llMsgFeePay.Name = "llMsgFeePay";
            this.llMsgFeePay.Size = new System.Drawing.Size(63, 14);
            this.llMsgFeePay.TabIndex = 8;
            this.llMsgFeePay.TabStop = true;
            this.llMsgFeePay.Text = "充值短信";
            // 
            // llMsgRemain
            // 
            this.llMsgRemain.AutoSize = true;
            this.llMsgRemain.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.llMsgRemain.Location = new System.Drawing.Point(14, 12);
            this.llMsgRemain.Name = "llMsgRemain";
            this.llMsgRemain.Size = new System.Drawing.Size(77, 14);
            this.llMsgRemain.TabIndex = 6;
            this.llMsgRemain.TabStop = true;
            this.llMsgRemain.Text = "查短信余量";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 37);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(497, 14);
            this.label1.TabIndex = 3;
            this.label1.Text = "1.计费规则：短信按字计数，每超过70个字计费一条短信，超长计费两条短信；";
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.linkLabel1.Location = new System.Drawing.Point(105, 12);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(105, 14);
            this.linkLabel1.TabIndex = 9;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "查短信发送记录";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 61);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.listVievMsg);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.listBox1);
            this.splitContainer1.Size = new System.Drawing.Size(835, 341);
            this.splitContainer1.SplitterDistance = 180;
            this.splitContainer1.TabIndex = 1;
            // 
            // listVievMsg
            // 
            this.listVievMsg.BackColor = System.Drawing.Color.GhostWhite;
            this.listVievMsg.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ID,
            this.SMSType,
            this.Handeset,
            this.Receiver,
            this.Num,
            this.Code,
            this.Module,
            this.UserName});
            this.listVievMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listVievMsg.Location = new System.Drawing.Point(0, 0);
            this.listVievMsg.Name = "listVievMsg";
            this.listVievMsg.Size = new System.Drawing.Size(835, 180);
            this.listVievMsg.TabIndex = 4;
            this.listVievMsg.UseCompatibleStateImageBehavior = false;
            this.listVievMsg.View = System.Windows.Forms.View.Details;
            // 
            // ID
            // 
            this.ID.Text = "序号";
            this.ID.Width = 59;
            // 
            // SMSType
            // 
            this.SMSType.Text = "短信类型";
            this.SMSType.Width = 78;
            // 
            // Handeset
            // 
            this.Handeset.Text = "目标手机号";
            this.Handeset.Width = 119;
            // 
            // Receiver
            // 
            this.Receiver.Text = "收货人";
            this.Receiver.Width = 104;
            // 
            // Num
            // 
            this.Num.Text = "参数1";
            this.Num.Width = 142;
            // 
            // Code
            // 
            this.Code.Text = "参数2";
            this.Code.Width = 158;
            // 
            // Module
            // 
            this.Module.Text = "模块";
            this.Module.Width = 74;
            // 
            // UserName
            // 
            this.UserName.Text = "委托用户";
            this.UserName.Width = 82;
            // 
            // listBox1
            // 
            this.listBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Location = new System.Drawing.Point(0, 0);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(835, 157);
            this.listBox1.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.comboBox1);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 402);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(835, 38);
            this.panel2.TabIndex = 5;
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(79, 5);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(284, 21);
            this.comboBox1.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 14);
            this.label2.TabIndex = 1;
            this.label2.Text = "日志文件：";
            // 
            // FormSendMessge
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(835, 440);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "FormSendMessge";
            this.Text = "ixdanor-短信提醒发送";
            this.Load += new System.EventHandler(this.FormSendMessge_Load);
            this.Shown += new System.EventHandler(this.FormSendMessge_Shown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        #region 变量
        private Panel panel1;
        private Label label1;
        private LinkLabel llMsgFeePay;
        private LinkLabel llMsgRemain;
        private LinkLabel linkLabel1;
        private SplitContainer splitContainer1;
        private ListView listVievMsg;
        private ColumnHeader ID;
        private ColumnHeader SMSType;
        private ColumnHeader Handeset;
        private ColumnHeader Receiver;
        private ColumnHeader Num;
        private ColumnHeader Code;
        private ColumnHeader Module;
        private ColumnHeader UserName;
        private ListBox listBox1;
        private Panel panel2;
        private ComboBox comboBox1;
        private Label label2;
         
        #endregion

        private void FormSendMessge_Load(object sender, EventArgs e)
        {
        }

        private void FormSendMessge_Shown(object sender, EventArgs e)
        {
            listVievMsg.Items.Clear();
            if (IDList == null)
            {
                loadNeedMessage();
            }
            else
            {
                for (int i = 0; i < IDList.Count; i++)
                {
                    loadNeedMessage(IDList[i]);
                }
            }
        }

        /// <summary>
        /// 初始化短信列表的列
        /// </summary>
        private void loadNeedMessage(string id="")
        {
            listVievMsg.Clear();
            listVievMsg.Columns.Add("包裹ID", 60, HorizontalAlignment.Center);
            listVievMsg.Columns.Add("收件人", 100, HorizontalAlignment.Center);
            listVievMsg.Columns.Add("收件手机", 180, HorizontalAlignment.Center);
            listVievMsg.Columns.Add("发送状态", 150, HorizontalAlignment.Center);
            listVievMsg.Columns.Add("返回内容", 150, HorizontalAlignment.Center);
            listVievMsg.Columns.Add("发送时间", 120, HorizontalAlignment.Center);
            listVievMsg.Items.Clear();
        }

        private void btStartSend_Click(object sender, EventArgs e)
        {
            //检查现在发想短信服务情况
            Dictionary<String, String> para = new Dictionary<string, string>();
            para.Add("AppCode", "VelbeTia");
            para.Add("Customer", VALVOZOConst.LoginUser.UserName);
            para.Add("Handset", "13800000000");
            para.Add("Num", "1");
            para.Add("Code", " ");
            para.Add("SMSType", "ARRIVEDSIMPLE");
            para.Add("SMSAppKey", VALVOZOConst.SMSAppkey);

            string sResult = string.Empty;
            RenvaNo.Helper.VALVOZOResult result = new RenvaNo.Helper.VALVOZOResult();


            try
            {
                this.Cursor = Cursors.WaitCursor;
                sResult = RenvaNo.VALVOZOHelper.HttpHelper.GetResponseString(RenvaNo.VALVOZOHelper.HttpHelper.DoPost("http://www.parcelnotify.example/SMS/AppSMSHandle.aspx", para));
                this.Cursor = Cursors.Default;
            }
            catch (System.Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show("短信发送失败！\n" + ex.Message);
                return;

            }
            result = (RenvaNo.Helper.VALVOZOResult)RenvaNo.Helper.JsonHelper.JsonToObject(sResult, result);
            if (result.Result != true)
            {
                return;
            }


        }


    }
}
