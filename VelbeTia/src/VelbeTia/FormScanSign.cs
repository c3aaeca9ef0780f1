/*
 * Signs parcels in as received by express number, from two sources: a barcode scanner typing into
 * txtExpressNO, and a timer that polls an image folder for file names that look like express
 * numbers. Both paths end in signExpressNO, which reads txtExpressNO, looks the package up through
 * PackageDAO and either marks it signed or, when the checkbox allows, inserts it as already
 * signed. The static VALVOZOConst.ListExpressNOSigned is shared state. Each success adds to it,
 * and the folder scan checks it so that images already signed are skipped. ScanImageStart must run
 * before polling, because it reloads that list and enables timerScanImage.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VelbeTia.DAO;
using RenvaNo.VALVOZOHelper;

namespace VelbeTia
{
    public class FormScanSign : Form
    {
        public FormScanSign()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 标志 扫描高拍仪是否已经启动
        /// </summary>
        public bool ScanImageStarted { get; private set; }
        /// <summary>
        /// 扫描高拍仪，是否忙碌中，防止轮询进程冲突
        /// </summary>
        public bool isScanBusy { get; private set; }

        /// <summary>
        /// Without KeyPreview this fires only while the form itself has focus; Escape typed in
        /// txtExpressNO is handled by txtExpressNO_KeyDown, which closes the form instead.
        /// </summary>
        private void FormScanSign_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Hide();
            }
        }

        private void FormScanSign_Shown(object sender, EventArgs e)
        {
            this.txtExpressNO.Focus();
        }

        private void btSignAction_Click(object sender, EventArgs e)
        {

        }

        private void FormScanSign_MouseClick(object sender, MouseEventArgs e)
        {
            this.txtExpressNO.Focus();
        }

        /// <summary>
        /// 每1600ms 检测窗口焦点是否存在,并显示提示语
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (!this.txtExpressNO.Focused)
                this.txtExpressNO.Focus();
            //如果单号没有输入，则显示提示语
            if (this.txtExpressNO.Text.Trim().Length == 0)
                this.tsslMessage.Text = "请扫码...";
        }

        private void txtExpressNO_TextChanged(object sender, EventArgs e)
        {
            //用扫描枪，会出现单号后面带上' 的情况，处理掉
            this.txtExpressNO.Text = this.txtExpressNO.Text.Replace("'", "");
            this.txtExpressNO.Text = this.txtExpressNO.Text.Replace(" ", "");
            // Moves the caret to the end so further scanned characters append; both branches of
            // the conditional give Text.Length.
            this.txtExpressNO.SelectionStart = this.txtExpressNO.Text.Length == 0 ? 0 : this.txtExpressNO.Text.Length;
        }

        private void txtExpressNO_KeyDown(object sender, KeyEventArgs e)
        {
            // Scanners typically end a code with Enter or Tab, so either key submits the number.
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab)
            {
                this.lbRemark.ResetText();
                signExpressNO();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// signTime is null for keyboard or scanner input and carries the image's write time when
        /// called from the folder scan. Every outcome logs a line at the top of listBox1 and plays
        /// a voice prompt. On failure the box keeps its text, selected, so the next scan replaces
        /// it; on success or skip it is cleared.
        /// </summary>
        private void signExpressNO(string signTime = null)
        {
            if (this.txtExpressNO.Text.Trim().Length == 0)
                return;
            Package package =PackageDAO.loadPackageByExpressNO(this.txtExpressNO.Text.Trim(),VALVOZOConst.LoginUser);
            if (package == null)
            {
                this.listBox1.Items.Insert(0, string.Format("签收失败-单号{0}不存在", this.txtExpressNO.Text));
                // Auto-entry builds a new Package already in the Signed state and saves it with
                // PackageDAO.Update; a row count above zero counts as success.
                if (ckAutoEnterNoExists.Checked)
                {
                    package = new Package();
                    package.ExpressCompany = "待定";
                    package.PersonGroup = "自动补仓";
                    package.ExpressNO = this.txtExpressNO.Text;
                    package.Remark = "签收单号不存在，自动入仓签收!";
                    package.EnterDate = DateTime.Now.ToString(VALVOZOConst.DataTimeFormat);
                    // A null signTime falls back to the entry time just formatted, so entry and
                    // signing times match.
                    if (signTime == null)
                        package.SignTime = package.EnterDate;
                    else
                        package.SignTime = signTime;
                    package.State = (int)Package.ExpressState.Signed;
                    package.Operator = VALVOZOConst.LoginUser.UserName;
                    package.CompanyID = VALVOZOConst.LoginUser.CompanyID;
                    package.UserID = VALVOZOConst.LoginUser.UserID;

                    int rowEffect = PackageDAO.Update(package);
                    if (rowEffect>0)
                    {
                        this.listBox1.Items.Insert(0, string.Format("自动入仓成功-单号:{0},并自动设置为【已签收】！", package.ExpressNO));
                        SpeakVoiceHelper.SpeakVoice("TXT_SIGN_NOTEXIST_AUTOENTER");

                        // The number is recorded so a later folder scan will not try to sign the
                        // same image again.
                        if (!VALVOZOConst.ListExpressNOSigned.Contains(package.ExpressNO))
                           VALVOZOConst.ListExpressNOSigned.Add(package.ExpressNO);
                    }
                    else
                    {
                        this.listBox1.Items.Insert(0, string.Format("自动入仓失败-单号:{0}", package.ExpressNO));
                        LogHelper.WriteLog(string.Format("未入仓单号签收：{0}，待核实！",package.ExpressNO));
                        SpeakVoiceHelper.SpeakVoice("TXT_SIGN_FAILURE_NOEXIST");
                    }
                    package = null;

                   
                }
                else
                {
                    SpeakVoiceHelper.SpeakVoice("TXT_SIGN_FAILURE_NOEXIST");
                }
                this.txtExpressNO.Focus();
                this.txtExpressNO.SelectAll();
            }
            else
            {
                // Shown before the state check so the operator sees receiver, phone and remark
                // even when the parcel is skipped as already signed.
                this.lbRemark.Text = string.Format("{0}{1}-{2}", package.Receiver, package.Phone, package.Remark).Trim();
                if (package.State == (int)Package.ExpressState.Signed) //已签收
                {
                    SpeakVoiceHelper.SpeakVoice("TXT_SIGN_SKIPED_SIGNEDBEFORE");
                    this.listBox1.Items.Insert(0, "签收跳过!该包裹此前已签收过了！单号-" + this.txtExpressNO.Text);
                    this.txtExpressNO.Focus();
                    this.txtExpressNO.Clear();
                }
                else
                {
                    //改签收状态

                    int rowEffect = PackageDAO.UpdateSignedByExpressNO(this.txtExpressNO.Text, Package.ExpressState.Signed,signTime);
                    // Only exactly one updated row counts as success; zero or several rows take
                    // the system-error branch.
                    if (rowEffect == 1)
                    {
                        this.tsslMessage.Text = string.Format("快递包裹签收成功！（单号：{0}）", this.txtExpressNO.Text);

                        //记录已经签收的快递单号，后续可用于批量签收避免重复签收操作
                        if (!VALVOZOConst.ListExpressNOSigned.Contains(this.txtExpressNO.Text))
                            VALVOZOConst.ListExpressNOSigned.Add(this.txtExpressNO.Text);

                        LogHelper.WriteLog(string.Format("包裹{0}扫描签收成功！",this.txtExpressNO.Text));

                        //查询是否其他未签收
                        int count = PackageDAO.CountNoSignByExpressNO(this.txtExpressNO.Text);
                        if(count > 0)
                        {
                            listBox1.Items.Insert(0, string.Format("签收成功-单号{0},收货人尚有（{1}个）其他未签包裹！",this.txtExpressNO.Text, count));
                            SpeakVoiceHelper.SpeakVoice("TXT_SIGN_SUCCESS_OTHERS");
                        }
                        else
                        {
                            listBox1.Items.Insert(0, "签收成功-单号"+this.txtExpressNO.Text);
                            SpeakVoiceHelper.SpeakVoice("TXT_SIGN_SUCCESS");
                        }

                        this.txtExpressNO.Clear();
                        this.txtExpressNO.Focus();
                        // Shared flag raised after each successful signing; this form only sets
                        // it.
                        VALVOZOConst.MsgPackageNeedRefresh = true;
                    }
                    else
                    {
                        SpeakVoiceHelper.SpeakVoice("TXT_SIGN_FAILURE_SYSTEM");
                        this.listBox1.Items.Insert(0, "签收失败 系统错误,单号-" + this.txtExpressNO.Text);
                        this.txtExpressNO.Focus();
                        this.txtExpressNO.SelectAll();
                    }
                }
            }

        }

        private void FormScanSign_Load(object sender, EventArgs e)
        {
            this.listBox1.Text = "";
        }

        /// <summary>
        /// Copies the text after the first '-' of the selected entry, e.g. "签收成功-单号X" gives "单号X".
        /// With no '-', IndexOf returns -1 and Substring(0) copies the whole line. Clipboard
        /// exceptions are swallowed.
        /// </summary>
        private void listBox1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (this.listBox1.Items.Count == 0)
                return;
            try
            {
                Clipboard.SetText(this.listBox1.Text.Substring(this.listBox1.Text.IndexOf("-") + 1));
                this.tsslMessage.Text = "已复制到剪切板！";
            }
            catch { }
        }

        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void FormScanSign_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// 当前高拍仪扫描到的图片列表
        /// </summary>
        public static SortedDictionary<long, string> DicImageFileName = new SortedDictionary<long, string>();

        private void btOpenFolder_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.Description = "请选择拍照签收的图片文件夹";
            using (dlg) if (dlg.ShowDialog() == DialogResult.OK)
            {
                if (string.IsNullOrEmpty(dlg.SelectedPath))
                {
                    MessageBox.Show(this, "文件夹路径不能为空", "提示");
                    return;
                }
                this.txtImagePath.Text = dlg.SelectedPath;
            }
        }

        /// <summary>
        /// The button text doubles as the on/off state. A folder must be chosen before either
        /// action does anything.
        /// </summary>
        private void btOnOrOff_Click(object sender, EventArgs e)
        {
            if (this.txtImagePath.Text.Length > 0)
            {
                if (this.btOnOrOff.Text == "关闭")
                {
                    this.timerScanImage.Enabled = false;
                    this.ScanImageStarted = false;
                    this.btOnOrOff.Text = "启动";
                    this.lbStartState.Text = "高拍仪自动扫描签收已关闭!";
                    this.lbStartState.ForeColor = Color.Red;
                }
                else
                {
                    this.ScanImageStart();
                }
            }
            else
            {
                MessageBox.Show("请点击[浏览]按钮,选择高拍仪今天的图片存储文件夹！");
            }
        }


        /// <summary>
        /// Reloads the signed-number list through PackageDAO before polling starts, so
        /// IFExpressSigned compares against fresh data rather than whatever the list held before.
        /// </summary>
        private void ScanImageStart()
        {
            this.ScanImageStarted = true;
            this.btOnOrOff.Text = "关闭";
            this.lbStartState.Text = "高拍仪自动扫描签收已经启动!";
            this.lbStartState.ForeColor = Color.Green;
            VALVOZOConst.ListExpressNOSigned = VelbeTia.DAO.PackageDAO.loadSignedExpressNO(3);
            this.timerScanImage.Enabled = true;
        }

        /// <summary>
        /// Lists the folder's images, turns each acceptable file name into a candidate number and
        /// signs each unsigned one newest-first by feeding it through txtExpressNO and
        /// signExpressNO. The finally block always clears isScanBusy, including on the early
        /// returns inside the try.
        /// </summary>
        private void ScanImageExpressNO()
        {
            if (this.txtImagePath.Text.Length == 0)
                return;
            Console.WriteLine("GaoPai Scan..." + DateTime.Now.ToString());

            if (isScanBusy)
                return;
            try
            {
                this.isScanBusy = true;
                string sFolder = this.txtImagePath.Text;
                if (sFolder.Length == 0)
                    return;
                DirectoryInfo folder = new DirectoryInfo(sFolder);
                long key = -1;
                int index = -1;
                string sImageName = string.Empty;
                // Replaces the static dictionary, so results from an earlier scan never carry
                // over.
                DicImageFileName = new SortedDictionary<long, string>();
                FileInfo[] fis = FileHelper.GetFilesByExts(sFolder, "*.jpg|*.jpeg|*.bmp");
                if (fis.Length == 0) return;
                foreach (var item in fis)
                {
                    // Names shorter than 10 characters, extension included, are never treated as
                    // numbers.
                    if (item.Name.Length < 10)
                    {
                        continue;//文件名不少于10位，才允许进入
                    }
                    ///取文件编号，去掉下划线［１］之后的［22222_3.jpg］
                    index = item.Name.IndexOf("_");
                    // Text before the first underscore is the number, so "22222_3.jpg" and
                    // "22222_1.jpg" both give "22222" and only one of them is kept.
                    if (index > 0)
                    {
                        sImageName = item.Name.Substring(0, index);
                    }
                    else
                    {
                        if (item.Name.Length > 25)
                        {
                            continue;//文件名大于25位，非单号
                        }
                        if (StringHelper.ContainChineseChar(item.Name))
                        {
                            continue;//文件名含中文，非单号
                        }
                        else
                        {
                            // Without an underscore the whole name, extension included, is kept;
                            // IFExpressSigned strips the extension later.
                            sImageName = item.Name;
                        }
                    }
                    ///时间戳/文件名编号
                    key = Convert.ToInt64(item.LastWriteTime.ToString("yyyyMMddHHmmssff"));
                    // A number already collected is skipped, and a second file with the same
                    // timestamp key is dropped too; in both cases the file enumerated first wins.
                    if (DicImageFileName.Values.Contains<string>(sImageName))
                    {
                        //重复文件名，跳过
                        continue;
                    }
                    if (!DicImageFileName.Keys.Contains<long>(key))
                        DicImageFileName.Add(key, sImageName);
                }

                long[] arrayKeys = DicImageFileName.Keys.ToArray<long>();

                string sExpressNO;//图片正确解析的单号
                int scanCount = 0;
                string sTimeStamp = null;
                // Walks the sorted keys from last to first, so the most recently written images
                // are signed first.
                for (int i = DicImageFileName.Keys.Count - 1; i > -1; i--)
                {
                    if (IFExpressSigned(DicImageFileName[arrayKeys[i]], out sExpressNO))
                        continue;
                    else//已过滤掉签收过的单号图片[如果没签收过]
                    {
                        if (string.IsNullOrEmpty(sExpressNO))
                            continue;
                        else
                        {

                            listBox1.Items.Insert(0, "高拍仪扫描到1条未签收包裹:" + sExpressNO);
                            txtExpressNO.Text = sExpressNO;
                            // The 16-digit key is cut back into "yyyy-MM-dd HH:mm:ss" from its
                            // first 14 digits, dropping the hundredths, and passed as the sign
                            // time.
                            sTimeStamp = arrayKeys[i].ToString();
                            sTimeStamp = string.Format("{0}-{1}-{2} {3}:{4}:{5}",
                                sTimeStamp.Substring(0, 4), sTimeStamp.Substring(4, 2), sTimeStamp.Substring(6, 2),
                                sTimeStamp.Substring(8, 2), sTimeStamp.Substring(10, 2), sTimeStamp.Substring(12, 2)
                                );
                            signExpressNO(sTimeStamp);
                            txtExpressNO.Clear();
                            scanCount += 1;
                            // Lets the UI repaint between signings; this can re-raise timer ticks,
                            // which isScanBusy turns away.
                            Application.DoEvents();
                        }
                    }
                }
                // When nothing was signed the interval drops to 12000 ms; timerScanImage_Tick then
                // adds 2000, giving 14000 ms before the next scan.
                if (scanCount == 0)
                    this.timerScanImage.Interval = 12000;
                folder = null;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("扫描高拍仪错误:" + ex.Message);
            }
            finally
            {
                this.isScanBusy = false;
            }
        }

        /// <summary>
        /// 根据文件名，判断快递单是否已经被签字过。（用于高拍仪批量签收）
        /// </summary>
        /// <param name="sImageName"> 图片文件名(只含文件名，带扩展名，不含路径)</param>
        /// <returns>true 已经签字过了</returns>
        private bool IFExpressSigned(string sImageName, out string sExpressNO)
        {
            sExpressNO = sImageName;
            int index = sImageName.IndexOf("_");
            if (index > 0)
            {
                sExpressNO = sImageName.Substring(0, index);
            }

            index = sImageName.IndexOf(".");
            if (index > 0)
            {
                sExpressNO = sImageName.Substring(0, index);
            }

            bool result = VALVOZOConst.ListExpressNOSigned.Contains<string>(sExpressNO);
            if (!result)
                result = VALVOZOConst.ListExpressNOSigned.Contains<string>(sExpressNO.ToLower());
            return result;
        }

        /// <summary>
        /// Backs off by 2000 ms after every tick. For example 6000 becomes 8000, and from 58000 it
        /// reaches 60000; at 60000 or above the next tick resets it to 6000.
        /// </summary>
        private void timerScanImage_Tick(object sender, EventArgs e)
        {
            ScanImageExpressNO();
            if (this.timerScanImage.Interval < 60000)
            {
                this.timerScanImage.Interval += 2000;
            }
            else
            {
                this.timerScanImage.Interval = 6000;
            }
        }

        private void txtImagePath_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 显示快递单签收[收件人、备注]信息,用来辅助签收人确认单号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbRemark_Click(object sender, EventArgs e)
        {

        }

        private void lbStartState_Click(object sender, EventArgs e)
        {

        }

        private void label3_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Holds both timers, so disposing the form also disposes and stops them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires every event handler used above. timer1 starts enabled at
        /// 1600 ms, and timerScanImage stays disabled at 6000 ms until ScanImageStart. txtExpressNO
        /// caps input at 24 characters with the IME disabled, and the auto-entry checkbox starts
        /// checked.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.txtExpressNO = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsslMessage = new System.Windows.Forms.ToolStripStatusLabel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.ckAutoEnterNoExists = new System.Windows.Forms.CheckBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.btOpenFolder = new System.Windows.Forms.Button();
            this.txtImagePath = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btOnOrOff = new System.Windows.Forms.Button();
            this.lbStartState = new System.Windows.Forms.Label();
            this.timerScanImage = new System.Windows.Forms.Timer(this.components);
            this.lbRemark = new System.Windows.Forms.Label();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(15, 77);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(234, 21);
            this.label1.TabIndex = 1;
            this.label1.Text = "请用扫描枪扫描快递单号条码：";
            // 
            // txtExpressNO
            // 
            this.txtExpressNO.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtExpressNO.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtExpressNO.Location = new System.Drawing.Point(19, 100);
            this.txtExpressNO.MaxLength = 24;
            this.txtExpressNO.Name = "txtExpressNO";
            this.txtExpressNO.Size = new System.Drawing.Size(410, 35);
            this.txtExpressNO.TabIndex = 2;
            this.txtExpressNO.TextChanged += new System.EventHandler(this.txtExpressNO_TextChanged);
            this.txtExpressNO.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtExpressNO_KeyDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 138);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(185, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "（扫码或输入回车自动签收单号）";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslMessage});
            this.statusStrip1.Location = new System.Drawing.Point(0, 523);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(487, 22);
            this.statusStrip1.TabIndex = 3;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tsslMessage
            // 
            this.tsslMessage.AutoSize = false;
            this.tsslMessage.Name = "tsslMessage";
            this.tsslMessage.Size = new System.Drawing.Size(472, 17);
            this.tsslMessage.Spring = true;
            this.tsslMessage.Text = "请扫码...";
            this.tsslMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1600;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 12;
            this.listBox1.Location = new System.Drawing.Point(19, 175);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(410, 340);
            this.listBox1.TabIndex = 4;
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            this.listBox1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listBox1_MouseDoubleClick);
            // 
            // ckAutoEnterNoExists
            // 
            this.ckAutoEnterNoExists.AutoSize = true;
            this.ckAutoEnterNoExists.Checked = true;
            this.ckAutoEnterNoExists.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckAutoEnterNoExists.Location = new System.Drawing.Point(260, 137);
            this.ckAutoEnterNoExists.Name = "ckAutoEnterNoExists";
            this.ckAutoEnterNoExists.Size = new System.Drawing.Size(168, 16);
            this.ckAutoEnterNoExists.TabIndex = 6;
            this.ckAutoEnterNoExists.TabStop = false;
            this.ckAutoEnterNoExists.Text = "若单号不存在，则自动入仓";
            this.ckAutoEnterNoExists.UseVisualStyleBackColor = true;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // btOpenFolder
            // 
            this.btOpenFolder.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btOpenFolder.Location = new System.Drawing.Point(324, 22);
            this.btOpenFolder.Name = "btOpenFolder";
            this.btOpenFolder.Size = new System.Drawing.Size(50, 27);
            this.btOpenFolder.TabIndex = 7;
            this.btOpenFolder.TabStop = false;
            this.btOpenFolder.Text = "浏览..";
            this.btOpenFolder.UseVisualStyleBackColor = true;
            this.btOpenFolder.Click += new System.EventHandler(this.btOpenFolder_Click);
            // 
            // txtImagePath
            // 
            this.txtImagePath.Location = new System.Drawing.Point(20, 24);
            this.txtImagePath.Name = "txtImagePath";
            this.txtImagePath.ReadOnly = true;
            this.txtImagePath.Size = new System.Drawing.Size(303, 21);
            this.txtImagePath.TabIndex = 8;
            this.txtImagePath.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(18, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(368, 20);
            this.label3.TabIndex = 9;
            this.label3.Text = "自动扫描高拍仪图片文件夹：(自动检测\"单号.jpg\" 的图片)";
            this.label3.Click += new System.EventHandler(this.label3_Click);
            // 
            // btOnOrOff
            // 
            this.btOnOrOff.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btOnOrOff.Location = new System.Drawing.Point(377, 22);
            this.btOnOrOff.Name = "btOnOrOff";
            this.btOnOrOff.Size = new System.Drawing.Size(52, 27);
            this.btOnOrOff.TabIndex = 11;
            this.btOnOrOff.TabStop = false;
            this.btOnOrOff.Text = "启动";
            this.btOnOrOff.UseVisualStyleBackColor = true;
            this.btOnOrOff.Click += new System.EventHandler(this.btOnOrOff_Click);
            // 
            // lbStartState
            // 
            this.lbStartState.AutoSize = true;
            this.lbStartState.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbStartState.ForeColor = System.Drawing.Color.Red;
            this.lbStartState.Location = new System.Drawing.Point(17, 44);
            this.lbStartState.Name = "lbStartState";
            this.lbStartState.Size = new System.Drawing.Size(233, 20);
            this.lbStartState.TabIndex = 12;
            this.lbStartState.Text = "高拍仪图片文件夹扫描签收已关闭！";
            this.lbStartState.Click += new System.EventHandler(this.lbStartState_Click);
            // 
            // timerScanImage
            // 
            this.timerScanImage.Interval = 6000;
            this.timerScanImage.Tick += new System.EventHandler(this.timerScanImage_Tick);
            // 
            // lbRemark
            // 
            this.lbRemark.AutoSize = true;
            this.lbRemark.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbRemark.ForeColor = System.Drawing.Color.Red;
            this.lbRemark.Location = new System.Drawing.Point(16, 155);
            this.lbRemark.Name = "lbRemark";
            this.lbRemark.Size = new System.Drawing.Size(121, 20);
            this.lbRemark.TabIndex = 13;
            this.lbRemark.Text = "扫码包裹信息提示";
            this.lbRemark.Click += new System.EventHandler(this.lbRemark_Click);
            // 
            // FormScanSign
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(487, 545);
            this.Controls.Add(this.lbRemark);
            this.Controls.Add(this.txtExpressNO);
            this.Controls.Add(this.txtImagePath);
            this.Controls.Add(this.btOnOrOff);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btOpenFolder);
            this.Controls.Add(this.ckAutoEnterNoExists);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbStartState);
            this.Controls.Add(this.listBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormScanSign";
            this.Text = "ixdanor-扫码签收-快捷 F8 ";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormScanSign_FormClosing);
            this.Load += new System.EventHandler(this.FormScanSign_Load);
            this.Shown += new System.EventHandler(this.FormScanSign_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormScanSign_KeyDown);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.FormScanSign_MouseClick);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtExpressNO;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tsslMessage;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.CheckBox ckAutoEnterNoExists;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Button btOpenFolder;
        private System.Windows.Forms.TextBox txtImagePath;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btOnOrOff;
        private System.Windows.Forms.Label lbStartState;
        private System.Windows.Forms.Timer timerScanImage;
        private System.Windows.Forms.Label lbRemark;
    }
}
