namespace VelbeTia
{
    partial class FormMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.menuMain = new System.Windows.Forms.MenuStrip();
            this.tsmPackageMng = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmEnterPackage = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmPhoneEnter = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmPackageQuery = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmOldPackages = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmPhoneQuery = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmSignByScan = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmGaoPaiyiSign = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmScanShelf = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmStatistic = new System.Windows.Forms.ToolStripMenuItem();
            this.tsfSendPackage = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmNewSend = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSendHistory = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmScanOut = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDictionary = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmReceiversDB = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmShelfMng = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmUsualRemarks = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmEmployees = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSysConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCheckSet = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmBiaoQianSet = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmKDDPrintSet = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmEmpower = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmMyEmpower = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSMSOnline = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmModifyPwd = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmRestart = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmPrices = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmTool = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmRepairMyDB = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmBakupDataDB = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmAdminDB = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmOpenRootPath = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmLanguage = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmLanguageCN = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmLanguageEN = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmAppHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmFeedBack = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmContactUs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmAboutUs = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmTestFun = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmExit = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslValvozoUser = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel5 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslEmpowerState = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslAppPath = new System.Windows.Forms.ToolStripStatusLabel();
            this.timerSys60Sec = new System.Windows.Forms.Timer(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.SeviceOfSystem = new System.Windows.Forms.Button();
            this.ServiceOfSMS = new System.Windows.Forms.Button();
            this.timerHistory10Min = new System.Windows.Forms.Timer(this.components);
            this.timerBackup1H = new System.Windows.Forms.Timer(this.components);
            this.menuMain.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuMain
            // 
            this.menuMain.BackgroundImage = global::VelbeTia.Properties.Resources.BackGround;
            this.menuMain.Font = new System.Drawing.Font("宋体", 9F);
            this.menuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmPackageMng,
            this.tsfSendPackage,
            this.tsmConfig,
            this.tsmSysConfig,
            this.tsmEmpower,
            this.tsmTool,
            this.tsmHelp,
            this.tsmExit});
            this.menuMain.Location = new System.Drawing.Point(0, 0);
            this.menuMain.Name = "menuMain";
            this.menuMain.Size = new System.Drawing.Size(927, 24);
            this.menuMain.TabIndex = 0;
            this.menuMain.Text = "menuStrip1";
            this.menuMain.MenuActivate += new System.EventHandler(this.menuMain_MenuActivate);
            this.menuMain.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.menuMain_ItemClicked);
            // 
            // tsmPackageMng
            // 
            this.tsmPackageMng.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmEnterPackage,
            this.tsmPhoneEnter,
            this.toolStripSeparator10,
            this.tsmPackageQuery,
            this.tsmOldPackages,
            this.tsmPhoneQuery,
            this.toolStripSeparator1,
            this.tsmSignByScan,
            this.tsmGaoPaiyiSign,
            this.toolStripSeparator5,
            this.tsmScanShelf,
            this.toolStripMenuItem1,
            this.toolStripSeparator8,
            this.tsmStatistic});
            this.tsmPackageMng.Name = "tsmPackageMng";
            this.tsmPackageMng.ShortcutKeys = System.Windows.Forms.Keys.F7;
            this.tsmPackageMng.Size = new System.Drawing.Size(107, 20);
            this.tsmPackageMng.Text = "代收包裹管理(&M)";
            // 
            // tsmEnterPackage
            // 
            this.tsmEnterPackage.Image = global::VelbeTia.Properties.Resources.insert;
            this.tsmEnterPackage.Name = "tsmEnterPackage";
            this.tsmEnterPackage.ShortcutKeys = System.Windows.Forms.Keys.F7;
            this.tsmEnterPackage.Size = new System.Drawing.Size(249, 22);
            this.tsmEnterPackage.Text = "代收包裹入仓";
            this.tsmEnterPackage.Click += new System.EventHandler(this.tsmEnterPackage_Click_1);
            // 
            // tsmPhoneEnter
            // 
            this.tsmPhoneEnter.Enabled = false;
            this.tsmPhoneEnter.Image = global::VelbeTia.Properties.Resources.mobile;
            this.tsmPhoneEnter.Name = "tsmPhoneEnter";
            this.tsmPhoneEnter.Size = new System.Drawing.Size(249, 22);
            this.tsmPhoneEnter.Text = "手机扫码入仓...建设中";
            this.tsmPhoneEnter.Click += new System.EventHandler(this.tsmPhoneEnter_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(246, 6);
            // 
            // tsmPackageQuery
            // 
            this.tsmPackageQuery.Image = global::VelbeTia.Properties.Resources.qur;
            this.tsmPackageQuery.Name = "tsmPackageQuery";
            this.tsmPackageQuery.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.S)));
            this.tsmPackageQuery.Size = new System.Drawing.Size(249, 22);
            this.tsmPackageQuery.Text = "查询代收包裹";
            this.tsmPackageQuery.Click += new System.EventHandler(this.tsmPackageQuery_Click);
            // 
            // tsmOldPackages
            // 
            this.tsmOldPackages.Name = "tsmOldPackages";
            this.tsmOldPackages.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F3)));
            this.tsmOldPackages.Size = new System.Drawing.Size(249, 22);
            this.tsmOldPackages.Text = "查询历史已签收代收包裹 ";
            this.tsmOldPackages.Click += new System.EventHandler(this.tsmOldPackages_Click);
            // 
            // tsmPhoneQuery
            // 
            this.tsmPhoneQuery.Image = global::VelbeTia.Properties.Resources.mobile;
            this.tsmPhoneQuery.Name = "tsmPhoneQuery";
            this.tsmPhoneQuery.Size = new System.Drawing.Size(249, 22);
            this.tsmPhoneQuery.Text = "查询-手机二维码扫码查件";
            this.tsmPhoneQuery.Click += new System.EventHandler(this.tsmPhoneQuery_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(246, 6);
            // 
            // tsmSignByScan
            // 
            this.tsmSignByScan.Image = ((System.Drawing.Image)(resources.GetObject("tsmSignByScan.Image")));
            this.tsmSignByScan.Name = "tsmSignByScan";
            this.tsmSignByScan.ShortcutKeys = System.Windows.Forms.Keys.F8;
            this.tsmSignByScan.Size = new System.Drawing.Size(249, 22);
            this.tsmSignByScan.Text = "出仓-扫码签收";
            this.tsmSignByScan.Click += new System.EventHandler(this.tsmSignByScan_Click);
            // 
            // tsmGaoPaiyiSign
            // 
            this.tsmGaoPaiyiSign.Name = "tsmGaoPaiyiSign";
            this.tsmGaoPaiyiSign.Size = new System.Drawing.Size(249, 22);
            this.tsmGaoPaiyiSign.Text = "出仓-高拍仪签收";
            this.tsmGaoPaiyiSign.Click += new System.EventHandler(this.tsmGaoPaiyiSign_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(246, 6);
            // 
            // tsmScanShelf
            // 
            this.tsmScanShelf.Image = global::VelbeTia.Properties.Resources.code1281;
            this.tsmScanShelf.Name = "tsmScanShelf";
            this.tsmScanShelf.ShortcutKeys = System.Windows.Forms.Keys.F9;
            this.tsmScanShelf.Size = new System.Drawing.Size(249, 22);
            this.tsmScanShelf.Text = "代收包裹货架扫码绑定";
            this.tsmScanShelf.Click += new System.EventHandler(this.tsmScanShelf_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.toolStripMenuItem1.Size = new System.Drawing.Size(249, 22);
            this.toolStripMenuItem1.Text = "手动签收";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(246, 6);
            // 
            // tsmStatistic
            // 
            this.tsmStatistic.Image = global::VelbeTia.Properties.Resources.stastics;
            this.tsmStatistic.Name = "tsmStatistic";
            this.tsmStatistic.Size = new System.Drawing.Size(249, 22);
            this.tsmStatistic.Text = "包裹统计-日期段分组统计";
            this.tsmStatistic.Click += new System.EventHandler(this.tsmStatistic_Click);
            // 
            // tsfSendPackage
            // 
            this.tsfSendPackage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmNewSend,
            this.tsmSendHistory,
            this.toolStripSeparator9,
            this.tsmScanOut});
            this.tsfSendPackage.Name = "tsfSendPackage";
            this.tsfSendPackage.Size = new System.Drawing.Size(107, 20);
            this.tsfSendPackage.Text = "代寄包裹管理(&F)";
            // 
            // tsmNewSend
            // 
            this.tsmNewSend.Name = "tsmNewSend";
            this.tsmNewSend.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.tsmNewSend.Size = new System.Drawing.Size(183, 22);
            this.tsmNewSend.Text = "新寄包裹";
            this.tsmNewSend.Click += new System.EventHandler(this.tsmNewSend_Click);
            // 
            // tsmSendHistory
            // 
            this.tsmSendHistory.Name = "tsmSendHistory";
            this.tsmSendHistory.ShortcutKeys = System.Windows.Forms.Keys.F2;
            this.tsmSendHistory.Size = new System.Drawing.Size(183, 22);
            this.tsmSendHistory.Text = "代寄包裹查询";
            this.tsmSendHistory.Click += new System.EventHandler(this.tsmSendHistory_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(180, 6);
            // 
            // tsmScanOut
            // 
            this.tsmScanOut.Name = "tsmScanOut";
            this.tsmScanOut.ShortcutKeys = System.Windows.Forms.Keys.F4;
            this.tsmScanOut.Size = new System.Drawing.Size(183, 22);
            this.tsmScanOut.Text = "代寄包裹扫码揽收";
            this.tsmScanOut.Click += new System.EventHandler(this.tsmScanOut_Click);
            // 
            // tsmConfig
            // 
            this.tsmConfig.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmDictionary,
            this.tsmReceiversDB,
            this.tsmShelfMng,
            this.tsmUsualRemarks,
            this.toolStripMenuItem3,
            this.tsmEmployees});
            this.tsmConfig.Name = "tsmConfig";
            this.tsmConfig.Size = new System.Drawing.Size(83, 20);
            this.tsmConfig.Text = "系统管理(&C)";
            // 
            // tsmDictionary
            // 
            this.tsmDictionary.Name = "tsmDictionary";
            this.tsmDictionary.Size = new System.Drawing.Size(154, 22);
            this.tsmDictionary.Text = "物流公司管理";
            this.tsmDictionary.Click += new System.EventHandler(this.tsmDictionary_Click);
            // 
            // tsmReceiversDB
            // 
            this.tsmReceiversDB.Image = global::VelbeTia.Properties.Resources.persons;
            this.tsmReceiversDB.Name = "tsmReceiversDB";
            this.tsmReceiversDB.Size = new System.Drawing.Size(154, 22);
            this.tsmReceiversDB.Text = "本地收货人管理";
            this.tsmReceiversDB.Click += new System.EventHandler(this.tsmReceiversDB_Click);
            // 
            // tsmShelfMng
            // 
            this.tsmShelfMng.Name = "tsmShelfMng";
            this.tsmShelfMng.Size = new System.Drawing.Size(154, 22);
            this.tsmShelfMng.Text = "货架管理";
            this.tsmShelfMng.Click += new System.EventHandler(this.tsmShelfMng_Click);
            // 
            // tsmUsualRemarks
            // 
            this.tsmUsualRemarks.Name = "tsmUsualRemarks";
            this.tsmUsualRemarks.Size = new System.Drawing.Size(154, 22);
            this.tsmUsualRemarks.Text = "常用备注管理";
            this.tsmUsualRemarks.Click += new System.EventHandler(this.tsmUsualRemarks_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(151, 6);
            // 
            // tsmEmployees
            // 
            this.tsmEmployees.Name = "tsmEmployees";
            this.tsmEmployees.Size = new System.Drawing.Size(154, 22);
            this.tsmEmployees.Text = "操作员工管理";
            this.tsmEmployees.Visible = false;
            this.tsmEmployees.Click += new System.EventHandler(this.tsmEmployees_Click);
            // 
            // tsmSysConfig
            // 
            this.tsmSysConfig.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmCheckSet,
            this.tsmBiaoQianSet,
            this.tsmKDDPrintSet});
            this.tsmSysConfig.Name = "tsmSysConfig";
            this.tsmSysConfig.Size = new System.Drawing.Size(83, 20);
            this.tsmSysConfig.Text = "系统设置(&S)";
            // 
            // tsmCheckSet
            // 
            this.tsmCheckSet.Image = global::VelbeTia.Properties.Resources.config;
            this.tsmCheckSet.Name = "tsmCheckSet";
            this.tsmCheckSet.Size = new System.Drawing.Size(166, 22);
            this.tsmCheckSet.Text = "功能勾选设置";
            this.tsmCheckSet.Click += new System.EventHandler(this.tsmCheckSet_Click);
            // 
            // tsmBiaoQianSet
            // 
            this.tsmBiaoQianSet.Image = global::VelbeTia.Properties.Resources.Printer24;
            this.tsmBiaoQianSet.Name = "tsmBiaoQianSet";
            this.tsmBiaoQianSet.Size = new System.Drawing.Size(166, 22);
            this.tsmBiaoQianSet.Text = "包裹标贴打印设置";
            this.tsmBiaoQianSet.Click += new System.EventHandler(this.tsmBiaoQianSet_Click);
            // 
            // tsmKDDPrintSet
            // 
            this.tsmKDDPrintSet.Name = "tsmKDDPrintSet";
            this.tsmKDDPrintSet.Size = new System.Drawing.Size(166, 22);
            this.tsmKDDPrintSet.Text = "快递单打印设置";
            this.tsmKDDPrintSet.Visible = false;
            // 
            // tsmEmpower
            // 
            this.tsmEmpower.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmMyEmpower,
            this.tsmSMSOnline,
            this.toolStripSeparator2,
            this.tsmModifyPwd,
            this.tsmRestart,
            this.toolStripSeparator7,
            this.tsmPrices});
            this.tsmEmpower.Name = "tsmEmpower";
            this.tsmEmpower.Size = new System.Drawing.Size(83, 20);
            this.tsmEmpower.Text = "软件授权(&E)";
            // 
            // tsmMyEmpower
            // 
            this.tsmMyEmpower.Name = "tsmMyEmpower";
            this.tsmMyEmpower.Size = new System.Drawing.Size(154, 22);
            this.tsmMyEmpower.Text = "我的授权";
            this.tsmMyEmpower.Click += new System.EventHandler(this.tsmMyEmpower_Click);
            // 
            // tsmSMSOnline
            // 
            this.tsmSMSOnline.Image = global::VelbeTia.Properties.Resources.message;
            this.tsmSMSOnline.Name = "tsmSMSOnline";
            this.tsmSMSOnline.Size = new System.Drawing.Size(154, 22);
            this.tsmSMSOnline.Text = "短信余量与充值";
            this.tsmSMSOnline.Click += new System.EventHandler(this.tsmSMSOnline_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(151, 6);
            // 
            // tsmModifyPwd
            // 
            this.tsmModifyPwd.Name = "tsmModifyPwd";
            this.tsmModifyPwd.Size = new System.Drawing.Size(154, 22);
            this.tsmModifyPwd.Text = "修改密码";
            this.tsmModifyPwd.Click += new System.EventHandler(this.tsmModifyPwd_Click);
            // 
            // tsmRestart
            // 
            this.tsmRestart.Name = "tsmRestart";
            this.tsmRestart.Size = new System.Drawing.Size(154, 22);
            this.tsmRestart.Text = "重启";
            this.tsmRestart.Click += new System.EventHandler(this.tsmRestart_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(151, 6);
            // 
            // tsmPrices
            // 
            this.tsmPrices.Name = "tsmPrices";
            this.tsmPrices.Size = new System.Drawing.Size(154, 22);
            this.tsmPrices.Text = "软件授权价格";
            this.tsmPrices.Click += new System.EventHandler(this.tsmPrices_Click);
            // 
            // tsmTool
            // 
            this.tsmTool.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmRepairMyDB,
            this.toolStripMenuItem2,
            this.tsmBakupDataDB,
            this.toolStripSeparator6,
            this.tsmAdminDB});
            this.tsmTool.Name = "tsmTool";
            this.tsmTool.Size = new System.Drawing.Size(59, 20);
            this.tsmTool.Text = "工具(&T)";
            this.tsmTool.Visible = false;
            // 
            // tsmRepairMyDB
            // 
            this.tsmRepairMyDB.Name = "tsmRepairMyDB";
            this.tsmRepairMyDB.Size = new System.Drawing.Size(202, 22);
            this.tsmRepairMyDB.Text = "修复数据库";
            this.tsmRepairMyDB.Click += new System.EventHandler(this.tsmRepairMyDB_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(199, 6);
            // 
            // tsmBakupDataDB
            // 
            this.tsmBakupDataDB.Name = "tsmBakupDataDB";
            this.tsmBakupDataDB.Size = new System.Drawing.Size(202, 22);
            this.tsmBakupDataDB.Text = "备份数据库";
            this.tsmBakupDataDB.Click += new System.EventHandler(this.tsmBakupDataDB_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(199, 6);
            // 
            // tsmAdminDB
            // 
            this.tsmAdminDB.Name = "tsmAdminDB";
            this.tsmAdminDB.Size = new System.Drawing.Size(202, 22);
            this.tsmAdminDB.Text = "开发员通道(仅供开发者)";
            this.tsmAdminDB.Click += new System.EventHandler(this.tsmAdminDB_Click);
            // 
            // tsmHelp
            // 
            this.tsmHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmUpdate,
            this.tsmOpenRootPath,
            this.tsmLanguage,
            this.toolStripSeparator4,
            this.tsmAppHelp,
            this.tsmFeedBack,
            this.tsmContactUs,
            this.toolStripSeparator3,
            this.tsmAboutUs,
            this.tsmTestFun,
            this.toolStripMenuItem4});
            this.tsmHelp.Name = "tsmHelp";
            this.tsmHelp.ShortcutKeyDisplayString = "H";
            this.tsmHelp.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.H)));
            this.tsmHelp.Size = new System.Drawing.Size(59, 20);
            this.tsmHelp.Text = "帮助(&H)";
            // 
            // tsmUpdate
            // 
            this.tsmUpdate.Name = "tsmUpdate";
            this.tsmUpdate.Size = new System.Drawing.Size(202, 22);
            this.tsmUpdate.Text = "升级新版本检测";
            this.tsmUpdate.Click += new System.EventHandler(this.tsmUpdate_Click);
            // 
            // tsmOpenRootPath
            // 
            this.tsmOpenRootPath.Name = "tsmOpenRootPath";
            this.tsmOpenRootPath.Size = new System.Drawing.Size(202, 22);
            this.tsmOpenRootPath.Text = "打开软件所在文件夹";
            this.tsmOpenRootPath.Click += new System.EventHandler(this.tsmOpenRootPath_Click);
            // 
            // tsmLanguage
            // 
            this.tsmLanguage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmLanguageCN,
            this.tsmLanguageEN});
            this.tsmLanguage.Name = "tsmLanguage";
            this.tsmLanguage.Size = new System.Drawing.Size(202, 22);
            this.tsmLanguage.Text = "语言";
            // 
            // tsmLanguageCN
            // 
            this.tsmLanguageCN.Checked = true;
            this.tsmLanguageCN.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmLanguageCN.Name = "tsmLanguageCN";
            this.tsmLanguageCN.Size = new System.Drawing.Size(142, 22);
            this.tsmLanguageCN.Text = "Chinese 中文";
            // 
            // tsmLanguageEN
            // 
            this.tsmLanguageEN.Name = "tsmLanguageEN";
            this.tsmLanguageEN.Size = new System.Drawing.Size(142, 22);
            this.tsmLanguageEN.Text = "English";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(199, 6);
            // 
            // tsmAppHelp
            // 
            this.tsmAppHelp.Name = "tsmAppHelp";
            this.tsmAppHelp.Size = new System.Drawing.Size(202, 22);
            this.tsmAppHelp.Text = "帮助";
            this.tsmAppHelp.Click += new System.EventHandler(this.tsmAppHelp_Click);
            // 
            // tsmFeedBack
            // 
            this.tsmFeedBack.Name = "tsmFeedBack";
            this.tsmFeedBack.Size = new System.Drawing.Size(202, 22);
            this.tsmFeedBack.Text = "反馈建议";
            this.tsmFeedBack.Click += new System.EventHandler(this.tsmFeedBack_Click);
            // 
            // tsmContactUs
            // 
            this.tsmContactUs.Image = global::VelbeTia.Properties.Resources.mobile;
            this.tsmContactUs.Name = "tsmContactUs";
            this.tsmContactUs.Size = new System.Drawing.Size(202, 22);
            this.tsmContactUs.Text = "联系小灰狼";
            this.tsmContactUs.Click += new System.EventHandler(this.tsmContactUs_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(199, 6);
            // 
            // tsmAboutUs
            // 
            this.tsmAboutUs.Name = "tsmAboutUs";
            this.tsmAboutUs.Size = new System.Drawing.Size(202, 22);
            this.tsmAboutUs.Text = "关于软件";
            this.tsmAboutUs.Click += new System.EventHandler(this.tsmAboutUs_Click);
            // 
            // tsmTestFun
            // 
            this.tsmTestFun.Name = "tsmTestFun";
            this.tsmTestFun.Size = new System.Drawing.Size(202, 22);
            this.tsmTestFun.Tag = "";
            this.tsmTestFun.Text = "测试功能";
            this.tsmTestFun.Click += new System.EventHandler(this.tsmTestFun_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(202, 22);
            this.toolStripMenuItem4.Text = "开发员通道(仅供开发者)";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.tsmAdminDB_Click);
            // 
            // tsmExit
            // 
            this.tsmExit.Name = "tsmExit";
            this.tsmExit.Size = new System.Drawing.Size(59, 20);
            this.tsmExit.Text = "退出(&X)";
            this.tsmExit.Click += new System.EventHandler(this.tsmExit_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackgroundImage = global::VelbeTia.Properties.Resources.BackGround;
            this.statusStrip1.Font = new System.Drawing.Font("宋体", 9F);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.tsslValvozoUser,
            this.toolStripStatusLabel5,
            this.toolStripStatusLabel3,
            this.tsslEmpowerState,
            this.toolStripStatusLabel4,
            this.toolStripStatusLabel2,
            this.tsslAppPath});
            this.statusStrip1.Location = new System.Drawing.Point(0, 560);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(927, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.BackColor = System.Drawing.Color.Transparent;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(89, 17);
            this.toolStripStatusLabel1.Text = "当前软件用户：";
            // 
            // tsslValvozoUser
            // 
            this.tsslValvozoUser.BackColor = System.Drawing.Color.Transparent;
            this.tsslValvozoUser.ForeColor = System.Drawing.Color.Red;
            this.tsslValvozoUser.Name = "tsslValvozoUser";
            this.tsslValvozoUser.Size = new System.Drawing.Size(53, 17);
            this.tsslValvozoUser.Text = "user0001";
            // 
            // toolStripStatusLabel5
            // 
            this.toolStripStatusLabel5.BackColor = System.Drawing.Color.Transparent;
            this.toolStripStatusLabel5.Name = "toolStripStatusLabel5";
            this.toolStripStatusLabel5.Size = new System.Drawing.Size(11, 17);
            this.toolStripStatusLabel5.Text = "|";
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.BackColor = System.Drawing.Color.Transparent;
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(65, 17);
            this.toolStripStatusLabel3.Text = "授权状态：";
            // 
            // tsslEmpowerState
            // 
            this.tsslEmpowerState.BackColor = System.Drawing.Color.Transparent;
            this.tsslEmpowerState.ForeColor = System.Drawing.Color.Red;
            this.tsslEmpowerState.Name = "tsslEmpowerState";
            this.tsslEmpowerState.Size = new System.Drawing.Size(29, 17);
            this.tsslEmpowerState.Text = "试用";
            // 
            // toolStripStatusLabel4
            // 
            this.toolStripStatusLabel4.BackColor = System.Drawing.Color.Transparent;
            this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            this.toolStripStatusLabel4.Size = new System.Drawing.Size(11, 17);
            this.toolStripStatusLabel4.Text = "|";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.BackColor = System.Drawing.Color.Transparent;
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(65, 17);
            this.toolStripStatusLabel2.Text = "软件路径：";
            // 
            // tsslAppPath
            // 
            this.tsslAppPath.BackColor = System.Drawing.Color.Transparent;
            this.tsslAppPath.Name = "tsslAppPath";
            this.tsslAppPath.Size = new System.Drawing.Size(0, 17);
            // 
            // timerSys60Sec
            // 
            this.timerSys60Sec.Interval = 60000;
            this.timerSys60Sec.Tick += new System.EventHandler(this.timer60sec_Tick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.SeviceOfSystem);
            this.panel1.Controls.Add(this.ServiceOfSMS);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 534);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(927, 26);
            this.panel1.TabIndex = 4;
            this.panel1.Visible = false;
            // 
            // SeviceOfSystem
            // 
            this.SeviceOfSystem.Dock = System.Windows.Forms.DockStyle.Right;
            this.SeviceOfSystem.Location = new System.Drawing.Point(557, 0);
            this.SeviceOfSystem.Name = "SeviceOfSystem";
            this.SeviceOfSystem.Size = new System.Drawing.Size(184, 26);
            this.SeviceOfSystem.TabIndex = 2;
            this.SeviceOfSystem.Text = "系统数据维护服务";
            this.SeviceOfSystem.UseVisualStyleBackColor = true;
            this.SeviceOfSystem.Click += new System.EventHandler(this.SeviceOfSystem_Click);
            // 
            // ServiceOfSMS
            // 
            this.ServiceOfSMS.Dock = System.Windows.Forms.DockStyle.Right;
            this.ServiceOfSMS.Location = new System.Drawing.Point(741, 0);
            this.ServiceOfSMS.Name = "ServiceOfSMS";
            this.ServiceOfSMS.Size = new System.Drawing.Size(186, 26);
            this.ServiceOfSMS.TabIndex = 0;
            this.ServiceOfSMS.Text = "短信发送服务";
            this.ServiceOfSMS.UseVisualStyleBackColor = true;
            this.ServiceOfSMS.Click += new System.EventHandler(this.ServiceOfSMS_Click);
            // 
            // timerHistory10Min
            // 
            this.timerHistory10Min.Enabled = true;
            this.timerHistory10Min.Interval = 10000;
            this.timerHistory10Min.Tick += new System.EventHandler(this.timerHistory12_Tick);
            // 
            // timerBackup1H
            // 
            this.timerBackup1H.Interval = 3600000;
            this.timerBackup1H.Tick += new System.EventHandler(this.timerBackup1H_Tick);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(927, 582);
            this.Controls.Add(this.menuMain);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusStrip1);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuMain;
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "ixdanor[网络版]-官方服务网站-http://www.packager.example (会员服务电话及微信：13800000000)";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.Shown += new System.EventHandler(this.FormMain_Shown);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.FormMain_MouseDoubleClick);
            this.menuMain.ResumeLayout(false);
            this.menuMain.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

       
        #region "菜单及其命令变量声明"
        private System.Windows.Forms.MenuStrip menuMain;
        private System.Windows.Forms.ToolStripMenuItem tsmPackageMng;
        private System.Windows.Forms.ToolStripMenuItem tsmConfig;
        private System.Windows.Forms.ToolStripMenuItem tsmEmpower;
        private System.Windows.Forms.ToolStripMenuItem tsmHelp;
        private System.Windows.Forms.ToolStripMenuItem tsmExit;
        private System.Windows.Forms.ToolStripMenuItem tsmOpenRootPath;
        private System.Windows.Forms.ToolStripMenuItem tsmUpdate;
        private System.Windows.Forms.ToolStripMenuItem tsmPackageQuery;
        private System.Windows.Forms.ToolStripMenuItem tsmDictionary;
        private System.Windows.Forms.ToolStripMenuItem tsmReceiversDB;
        private System.Windows.Forms.ToolStripMenuItem tsmMyEmpower;
        private System.Windows.Forms.ToolStripMenuItem tsmContactUs;
        private System.Windows.Forms.ToolStripMenuItem tsmAboutUs;
        private System.Windows.Forms.ToolStripMenuItem tsmTestFun;
        #endregion
        
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel tsslValvozoUser;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.ToolStripStatusLabel tsslEmpowerState;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel5;
        private System.Windows.Forms.ToolStripMenuItem tsmModifyPwd;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripStatusLabel tsslAppPath;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel4;
        private System.Windows.Forms.Timer timerSys60Sec;
        private System.Windows.Forms.ToolStripMenuItem tsmSignByScan;
        private System.Windows.Forms.ToolStripMenuItem tsmTool;

        private System.Windows.Forms.ToolStripMenuItem tsmRepairMyDB;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem tsmBakupDataDB;
        private System.Windows.Forms.ToolStripMenuItem tsmShelfMng;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem tsmSMSOnline;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tsmRestart;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem tsmAppHelp;
        private System.Windows.Forms.ToolStripMenuItem tsmFeedBack;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button SeviceOfSystem;
        private System.Windows.Forms.Button ServiceOfSMS;
        private System.Windows.Forms.ToolStripMenuItem tsmScanShelf;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem tsmOldPackages;
        private System.Windows.Forms.Timer timerHistory10Min;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem tsmAdminDB;
        private System.Windows.Forms.ToolStripMenuItem tsfSendPackage;
        private System.Windows.Forms.ToolStripMenuItem tsmEnterPackage;
        private System.Windows.Forms.ToolStripMenuItem tsmNewSend;
        private System.Windows.Forms.ToolStripMenuItem tsmSendHistory;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem tsmPrices;
        private System.Windows.Forms.Timer timerBackup1H;
        private System.Windows.Forms.ToolStripMenuItem tsmStatistic;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem tsmScanOut;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem tsmPhoneEnter;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem tsmPhoneQuery;
        private System.Windows.Forms.ToolStripMenuItem tsmLanguage;
        private System.Windows.Forms.ToolStripMenuItem tsmLanguageCN;
        private System.Windows.Forms.ToolStripMenuItem tsmLanguageEN;
        private System.Windows.Forms.ToolStripMenuItem tsmEmployees;
        private System.Windows.Forms.ToolStripMenuItem tsmUsualRemarks;

        private System.Windows.Forms.ToolStripMenuItem tsmGaoPaiyiSign;
        private System.Windows.Forms.ToolStripMenuItem tsmSysConfig;
        private System.Windows.Forms.ToolStripMenuItem tsmCheckSet;
        private System.Windows.Forms.ToolStripMenuItem tsmBiaoQianSet;
        private System.Windows.Forms.ToolStripMenuItem tsmKDDPrintSet;
    }
}
