/*
 * Hosts the program's main MDI window and wires its menu commands to child windows, modal dialogs
 * and web pages. Load reads the user settings from VALVOZOConst.DictUserConfig into shared static
 * fields on VALVOZOConst. Shown then opens either the received-package query or the sent-package
 * query as an MDI child, chosen by an INI key, and records which one in SenderFormFirst so a
 * double-click on the empty workspace can reopen it. Three timers run in the background: a
 * per-minute tick rewrites the user label and restarts the app after about a day, an adaptive tick
 * moves aged packages to history, and an hourly tick writes a CSV backup, which closing the form
 * also triggers.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Data;
using System.IO;
using System.Web;

using RenvaNo.VALVOZOHelper;
using VelbeTia.DAO;
using System.Linq;

namespace VelbeTia
{
    public partial class FormMain : Form
    {
        //记录授权
        private long LoginClock = 0;

        #region 子窗体
        //入仓
        public static FormPackageEnter FmEnterPackage = null;
        //历史代收已签收包裹管理
        public static FormOldPackageQuery fmOldPackageQuery = null;
        //短信管
        public static FormSendMessge FmSendMessage = null;
        //离线录音播放
        public static FormMediaPlayer FmMediaPlayer = null;
        //新寄包裹
        internal static FormSendPackage FormSendPackageInfo = null;
        //扫码签收与揽件
        internal static FormScanSign FMScanSign = null;
        //快递单、电子面单打印窗体
        public static FormBiaoQianPrint FMBiaoQianPrint = new FormBiaoQianPrint();
        #endregion

        /// <summary>
        /// 获取首先加载的窗体
        /// </summary>
        public bool SenderFormFirst { get; private set; }

        #region "A 构建函数"
        public FormMain()
        {
            InitializeComponent();
        }
        #endregion

        #region "菜单事件"
        private void tsmExit_Click(object sender, EventArgs e)
        {
            // Each MDI child is closed before Application.Exit so every child runs its own closing
            // logic first.
            if (this.HasChildren)
            {
                foreach (Form form in this.MdiChildren)
                {
                   form.Close();
                }
            }
            Application.Exit();
        }

        private void tsmContactUs_Click(object sender, EventArgs e)
		{
			MessageBox.Show(String.Format("小灰狼软件会员网站:{0}\n服务QQ：10000000 服务旺旺：serviceaccount",VALVOZOConst.WebSite),"联系我们");
		}
        private void tsmAboutUs_Click(object sender, EventArgs e)
		{
            MessageBox.Show("当前版本：" + Application.ProductVersion + "\n适用操作系统：WinXP/win7/win8/win10以上（32位或64位）!", "ixdanor网络版-" + VALVOZOConst.LoginUser.UserID);
		}

        private void tsmTestFun_Click(object sender, EventArgs e)
        {
            FormFunTest fun = new FormFunTest();
            using (fun) fun.ShowDialog();
        }

        private void tsmRestart_Click(object sender, EventArgs e)
        {
            Application.Restart();
        }

        //核心模块
        private void tsmPackageQuery_Click(object sender, EventArgs e)
        {
            tsmPackageQueryFormload();
        }

        /// <summary>
        /// Reuses the open query child if there is one, matched by comparing each child's Name with
        /// the class name. Children checked before the match are hidden, so the query window ends
        /// up alone on screen. Hide followed by Show forces a visible redraw on top. When no match
        /// exists, every child has already been hidden and a new instance is created.
        /// </summary>
        private void tsmPackageQueryFormload() 
        {
            // Because the loop returns at the first match, any children that come after the query
            // window stay visible.
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                Console.WriteLine(MdiChildren[i].Name);
                if (this.MdiChildren[i].Name == typeof(FormPackageQuery).Name)
                {
                    this.MdiChildren[i].Activate();
                    FormPackageQuery fpac = (FormPackageQuery)this.MdiChildren[i];
                    fpac.Hide();
                    fpac.Show();
                    fpac.BringToFront();

                    return;
                }
                this.MdiChildren[i].Hide();
            }
            FormPackageQuery formchild = new FormPackageQuery();
            formchild.MdiParent = this;
            formchild.Show();
            formchild.BringToFront();
        }

       
        private void FormMain_Shown(object sender, EventArgs e)
        {
            // The INI file is created empty if it is missing so that IniXmlHelper always has a
            // file to open. A missing key yields "Receiver", which opens the received-package
            // query.
            string fileini = VALVOZOConst.ConfigINIXMLFile; 
            if (!File.Exists(fileini))
            {
                File.CreateText(fileini).Dispose();
            }
            IniXmlHelper ihelper = new IniXmlHelper(fileini);
            string firstform = ihelper.IniReadValue("UserData", "FirstUIForm", "Receiver");
            if (firstform == "Sender")
            {
                tsmSendHistory_Click(null, null);
                // SenderFormFirst is set here and read by FormMain_MouseDoubleClick to decide
                // which query to reopen.
                this.SenderFormFirst = true; //开的是寄件管理
            }
            else
            {
                tsmPackageQueryFormload();
                this.SenderFormFirst = false;//开的是代收管理
            }
            // Shown runs after Load, so these labels reflect the login data that was already in
            // place when the form appeared.
            tsslValvozoUser.Text = String.Format("{0} - {1}", VALVOZOConst.LoginUser.CompanyName,VALVOZOConst.LoginUser.UserName);
            tsslEmpowerState.Text = VALVOZOConst.EMPower;
        }
        //窗体载入完成
        private void FormMain_Load(object sender, EventArgs e)
        {
            Console.WriteLine(String.Format("{0}FormMain启动了...", DateTime.Now));
            try
            {
                tsslAppPath.Text = Application.StartupPath;
                timerSys60Sec.Start();
                timerBackup1H.Start();
                //加载配置
                UserConfig objConfig = VALVOZOConst.DictUserConfig.ContainsKey(UserConfig.CODE_ENTEROUT_SPEAKVOICE) ?
                                                VALVOZOConst.DictUserConfig[UserConfig.CODE_ENTEROUT_SPEAKVOICE] : null;
                VALVOZOConst.IsSpeakVoice = objConfig == null || objConfig.OnOff == 1; //默认开启语音提示

                objConfig = VALVOZOConst.DictUserConfig.ContainsKey(UserConfig.CODE_ENTER_PRINTLABEL) ?
                                              VALVOZOConst.DictUserConfig[UserConfig.CODE_ENTER_PRINTLABEL] : null;
                VALVOZOConst.IsPrintBiaoQian = objConfig == null ? false : objConfig.OnOff == 1;

                objConfig = VALVOZOConst.DictUserConfig.ContainsKey(UserConfig.CODE_OLDPACKAGE_DAYS) ?
                                              VALVOZOConst.DictUserConfig[UserConfig.CODE_OLDPACKAGE_DAYS] : null;
                if (objConfig == null)
                {
                    // Answering Yes only opens the settings dialog and leaves iOldPackageDays
                    // untouched here; answering No disables the feature with -1, which the history
                    // timer later replaces with 31.
                    if (MessageBox.Show("超过特定天数自动整理包裹为历史包裹功能未开启，是否自动开启？", "新功能设置提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        tsmUserConfig_Click(null, null);
                    }
                    else
                    {
                        VALVOZOConst.iOldPackageDays = -1;
                    }
                }
                else
                {
                    if (String.IsNullOrEmpty(objConfig.ConfigVal) || objConfig.OnOff!=1)
                        VALVOZOConst.iOldPackageDays = -1;
                    else
                        VALVOZOConst.iOldPackageDays = int.Parse(objConfig.ConfigVal);
                }

                objConfig = VALVOZOConst.DictUserConfig.ContainsKey(UserConfig.CODE_ENTER_MAXIMUNFEE) ?
                                              VALVOZOConst.DictUserConfig[UserConfig.CODE_ENTER_MAXIMUNFEE] : null;
                if (objConfig!=null)
                {
                    // Only a present but unparsable value is forced to 300; if the key is absent,
                    // Package_MaxFee keeps whatever value it already had.
                    if(!Decimal.TryParse(objConfig.ConfigVal, out VALVOZOConst.Package_MaxFee))
                        VALVOZOConst.Package_MaxFee = 300;
                }

                objConfig = VALVOZOConst.DictUserConfig.ContainsKey(UserConfig.CODE_ENTER_DEFAULTFEE) ?
                                              VALVOZOConst.DictUserConfig[UserConfig.CODE_ENTER_DEFAULTFEE] : null;
                if (objConfig != null)
                {
                    // The result is ignored, so an unparsable value leaves Package_DefaultFee at
                    // 0, because TryParse always assigns its out argument.
                    Decimal.TryParse(objConfig.ConfigVal, out VALVOZOConst.Package_DefaultFee);
                }

                objConfig = VALVOZOConst.DictUserConfig.ContainsKey(UserConfig.CODE_ENTER_DEFAULTEXPRESS) ?
                                              VALVOZOConst.DictUserConfig[UserConfig.CODE_ENTER_DEFAULTEXPRESS] : null;
                if (objConfig != null)
                {
                    VALVOZOConst.Package_DefaultCompany = String.IsNullOrEmpty(objConfig.ConfigVal) ? "" : objConfig.ConfigVal;
                }

                objConfig = VALVOZOConst.DictUserConfig.ContainsKey(UserConfig.CODE_FETCHCODE_BUILDRULE) ?
                                              VALVOZOConst.DictUserConfig[UserConfig.CODE_FETCHCODE_BUILDRULE] : null;
                // The built-in rule is assigned first so that it stays in effect when the key is
                // absent; a present key overwrites it with its raw value, even when that value is
                // empty.
                VALVOZOConst.FetchCodeRule = UserConfig.FETCHCODERULE_TODAYRANDOM;
                if (objConfig != null)
                {
                    VALVOZOConst.FetchCodeRule = objConfig.ConfigVal;
                }

                string[] vs = VALVOZOConst.RemarksUssally;
            }
            catch (Exception ex)
            {
                MessageBox.Show("数据库访问异常！" + ex.Message);
            }


        }
        /// <summary>
        /// 打开软件所在文件夹
        /// </summary>
        private void tsmOpenRootPath_Click(object sender, EventArgs e)
        {
            Process.Start("explorer.exe", Application.StartupPath);
        }
        /// <summary>
        /// 客户管理窗口
        /// </summary>
        private void tsmReceiversDB_Click(object sender, EventArgs e)
        {
            FormLocalPersonQuery form = new FormLocalPersonQuery();
            using (form) form.ShowDialog();
        }

        private void tsmDictionary_Click(object sender, EventArgs e)
        {
            // The cached company list is cleared before it is read, and the result is shown as a
            // comma-joined default in the input box.
            VALVOZOConst.ExpressCompanys = null;
            string sourcestr = StringHelper.Array2String(VALVOZOConst.ExpressCompanys);
            string companynames = FormInputBox.ShowInputBox("设置支持物流公司", "请输入要支持的物流公司（多个以逗号分割）：", sourcestr);
            // A cancelled box (null) or an empty entry leaves the stored companies unchanged.
            if (companynames == null || companynames == "") return;
            // Full-width commas are converted to ASCII commas so either separator works.
            // SaveExpressCompanys returns the names it failed to save, and an empty string means
            // all of them were saved.
            string sErrors = VALVOZOConst.SaveExpressCompanys(companynames.Replace("，", ","));
            if (sErrors.Length > 0) MessageBox.Show("以下物流公司保存失败：\n" + sErrors, "设置支持物流公司");
        }

        private void menuMain_MenuActivate(object sender, EventArgs e)
        {
            // Visibility is recomputed each time the menu is activated, so these two items appear
            // only while APP_ISDEBUG is true.
            tsmTestFun.Visible = VALVOZOConst.APP_ISDEBUG;
            tsmPhoneEnter.Visible = VALVOZOConst.APP_ISDEBUG;
        }

        private void tsmMyEmpower_Click(object sender, EventArgs e)
        {
            // The user name is URL-encoded because it is appended raw to the query string; names
            // with spaces or Chinese characters would otherwise break the link.
            Process.Start(String.Format("http://{0}/CloudCustomer/CustomerHome.aspx?Module=MyApp&CustomerName=", VALVOZOConst.WebSite) + System.Web.HttpUtility.UrlEncode(VALVOZOConst.LoginUser.UserName));
        }

        private void tsmModifyPwd_Click(object sender, EventArgs e)
        {
            //修改密码
            Process.Start(String.Format("http://{0}/CloudCustomer/ModifyPWD.aspx?CustomerName=", VALVOZOConst.WebSite) + System.Web.HttpUtility.UrlEncode(VALVOZOConst.LoginUser.UserName));
        }

        private void tsmFeedBack_Click(object sender, EventArgs e)
        {
            string url=String.Format("http://{0}/CloudCustomer/FeedBack.aspx?AppCode={1}&CustomerName={2}",
                VALVOZOConst.WebSite, VALVOZOConst.ProdCode, HttpUtility.UrlEncode(VALVOZOConst.LoginUser.UserName));
            Process.Start(url);
        }

        private void tsmSMSOnline_Click(object sender, EventArgs e)
        {
            //短信余量与充值超链接
            Process.Start(String.Format("http://{0}/CloudCustomer/CustomerHome.aspx?Module=SMS&CustomerName=", VALVOZOConst.WebSite) + 
                System.Web.HttpUtility.UrlEncode(VALVOZOConst.LoginUser.UserName));
        }

        private void tsmAppHelp_Click(object sender, EventArgs e)
        {
            Process.Start(String.Format("http://{0}/product/drabevex/product.htm?Module=SMS&CustomerName=", 
                VALVOZOConst.WebSite) + System.Web.HttpUtility.UrlEncode(VALVOZOConst.LoginUser.UserName));
        }

        //升级新版本
        private void tsmUpdate_Click(object sender, EventArgs e)
        {
            Program.CheckNewVersion(true);
        }

        private void timer60sec_Tick(object sender, EventArgs e)
        {
            // Runs once a minute (Interval 60000). The stored key is compared with the MD5 of "#"
            // + ProdCode + UserName + "#". On a mismatch the user name is replaced and the status
            // bar shows the trial state.
            if (VALVOZOConst.UserAppKey != EncriptHelper.MD5(String.Format("{0}{1}{2}{0}", "#", VALVOZOConst.ProdCode, VALVOZOConst.LoginUser.UserName), "UTF-8"))
            {
                VALVOZOConst.LoginUser.UserName = "试用名";
                tsslEmpowerState.Text = "试用版，部分功能限制";
            }
            tsslValvozoUser.Text = String.Format("{0} - {1}", VALVOZOConst.LoginUser.CompanyName, VALVOZOConst.LoginUser.UserName);
            // LoginClock counts minute ticks. After tick 1441, just over 24 × 60 minutes, the
            // application restarts itself.
            LoginClock++;
            if (LoginClock > 24 * 60) //超过1天,即24小时
                tsmRestart_Click(null, null);

        }

        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Exceptions from the backup are swallowed here so that closing never fails,
                // although BakupPackage2CSV already catches and reports its own errors.
                BakupPackage2CSV();
            }
            catch
            { }
        }

        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                //退出系统
                Application.Exit();
            }
            catch
            { }
        }
        #endregion

        #region "函数"
        private void tsmEnterStorage_Click(object sender, EventArgs e)
        {
        }

        private void tsmSignByScan_Click(object sender, EventArgs e)
        {
            try
            {
                // The scan-sign window is cached in a static field and reused on later opens;
                // ShowDialog does not dispose the form when it closes.
                if (FMScanSign == null)
                    FMScanSign = new FormScanSign();
                FMScanSign.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(String.Format("打开扫码签收模块失败（{0}），请重启软件!",ex.Message));
            }
        }

        private void tsmGaoPaiyiSign_Click(object sender, EventArgs e)
        {
            try
            {
                // Uses the same cached FormScanSign instance as scan signing, so both menu items
                // open the same window.
                if (FMScanSign == null)
                    FMScanSign = new FormScanSign();
                FMScanSign.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(String.Format("打开高拍仪签收模块失败（{0}），请重启软件!", ex.Message));
            }
        }


        private void menuMain_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
           
        }

        private void tsmRepairMyDB_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
           // The wait cursor marks the synchronous repair; an exception from repairMDBStructure
           // would skip the cursor reset.
           VALVOZOConst.repairMDBStructure(false);
            this.Cursor = Cursors.Default;
        }

       

        private void tsmSendMsg_Click(object sender, EventArgs e)
        {
            MessageBox.Show("正在建设..");
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            MessageBox.Show("手动签收方法：在查询界面，鼠标右击条目-【设置为已签收】");
        }

        private void tsmBakupDataDB_Click(object sender, EventArgs e)
        {
            BakupPackage2CSV();
        }

        private void tsmShelfMng_Click(object sender, EventArgs e)
        {
            FormShelfManage form = new FormShelfManage();
            using (form) form.ShowDialog();
        }

        //入仓
        private void tsmEnterPackage_Click(object sender, EventArgs e)
        {
        }

        private void tsmUserConfig_Click(object sender, EventArgs e)
        {
            FormUserConfig form = new FormUserConfig();
            using (form) form.ShowDialog();
        }

        private void ServiceOfSMS_Click(object sender, EventArgs e)
        {
            // Like the other static child forms, the SMS form is created once and kept across
            // openings.
            if (FmSendMessage == null)
                FmSendMessage = new FormSendMessge();
            FmSendMessage.ShowDialog();
        }

        private void tsmScanShelf_Click(object sender, EventArgs e)
        {
            FormScanShelf form = new FormScanShelf();
            using (form) form.ShowDialog();
        }

        //已签收代收包裹
        private void tsmOldPackages_Click(object sender, EventArgs e)
        {
            // The history query dialog is cached in a static field, so its state persists between
            // openings.
            if (fmOldPackageQuery == null)
                fmOldPackageQuery = new FormOldPackageQuery();
            fmOldPackageQuery.ShowDialog();
        }

        private void timerHistory12_Tick(object sender, EventArgs e)
        {
           
            Console.WriteLine(String.Format("[{0}]进入扫描转移到历史包裹!", DateTime.Now));

            // Ticks that land on a second divisible by 3 skip the scan entirely. This handler is
            // wired to timerHistory10Min, which starts enabled with a 10-second interval.
            if (DateTime.Now.Second % 3 == 0)
            {
                Console.WriteLine("跳过扫描转移到历史包裹!");
            }
            else
            {
                // A disabled or unset day count (-1 or 0) falls back to 31 days for the scan.
                if (VALVOZOConst.iOldPackageDays <= 0) VALVOZOConst.iOldPackageDays = 31;

                LogHelper.WriteLog("启动扫描转移到历史包裹!",LogHelper.LogOutType.Debug);
                int iCount = PackageScanService.getInstance().DoScanAction(VALVOZOConst.iOldPackageDays);
                Console.WriteLine(String.Format("[{0}]扫描历史包裹完成（{1}条）！", DateTime.Now, iCount));
                LogHelper.WriteLog(String.Format("扫描转移到历史包裹{0}条!",iCount), LogHelper.LogOutType.Debug);
                
                //动态调整频率
                if (iCount > 20)
                {
                    if (timerHistory10Min.Interval < 3 * 60 * 1000)
                    {
                        timerHistory10Min.Interval = timerHistory10Min.Interval + 10 * 1000;
                    }
                }
                else
                    timerHistory10Min.Interval = 30 * 60 * 1000; //重置循环间隔30分钟
            }

        }

        private void timerBackup1H_Tick(object sender, EventArgs e)
        {
            BakupPackage2CSV();   
        }


        //备份包裹数据到CSV文件      
        private void BakupPackage2CSV()
        {
            #region "备份近期N天入仓包裹数据到CSV"
            // The cutoff is ten days before now, formatted yyyy-MM-dd, and the query keeps rows
            // whose enter date compares greater than it as a string.
            int DAYS = 10; //近期10天
            DateTime dt = DateTime.Now;
            dt = dt.AddDays(-1 * DAYS);
            string WhereSqlDate = dt.ToString("yyyy-MM-dd");

            // The path label temporarily shows progress. Afterwards it is set to AppRootPath
            // rather than the StartupPath that Load put there.
            tsslAppPath.Text = String.Format("正在备份包裹数据到\\bak\\目录...");
            this.Cursor = Cursors.WaitCursor;
            Console.WriteLine(String.Format("{0}备份用户包裹到CSV...",DateTime.Now));
            try
            {
                string destPath = VALVOZOConst.AppRootPath + "\\Bak\\";
                if (!Directory.Exists(destPath))
                {
                    Directory.CreateDirectory(destPath);
                }
                // The file name is the current hour, so at most 24 files exist (0.csv through
                // 23.csv). Each is deleted and rewritten by the backup made in the same hour the
                // next day.
                destPath = destPath + DateTime.Now.Hour.ToString()+".csv";
                if (File.Exists(destPath))
                    File.Delete(destPath);
                // Only the logged-in user's rows are selected, by matching PackageDAO.F_USERID
                // against LoginUser.UserID.
                DataTable dtSource = PackageDAO.SearchBySQL(String.Format("select * from {0} where {1}={2} and {3}>'{4}'",
                            PackageDAO.DB_TABLENAME, PackageDAO.F_USERID, VALVOZOConst.LoginUser.UserID, PackageDAO.F_ENTERDATE, WhereSqlDate)).Tables[0];

                // These column names are passed to ExcelHelper before export. They include the
                // express-number field and three Chinese headers for tracking and order numbers.
                ExcelHelper.setDotColumnName(new string[] { PackageDAO.F_EXPRESSNO, "单号","物流单号","订单编号" });
                ExcelHelper.ExportTable2CSVFile(dtSource, destPath);


                string message = String.Format("完成备份用户{0}天内入仓包裹{1}条到CSV({2})!", DAYS, dtSource.Rows.Count, destPath);
                Console.WriteLine(message);
                LogHelper.WriteLog(message,LogHelper.LogOutType.Debug);
                
            }
            catch (Exception ex)
            {
                // Failures are reported in a message box, which also appears when the backup was
                // triggered by the hourly timer or by closing the form.
                MessageBox.Show("备份包裹数据失败！" + ex.Message);
                Console.WriteLine(String.Format("{0}备份用户包裹到CSV失败!",DateTime.Now));
            }
            // The cursor and label are restored after both the success and the failure path.
            this.Cursor = Cursors.Default;
            tsslAppPath.Text = VALVOZOConst.AppRootPath;
            #endregion
        }

        private void tsmAdminDB_Click(object sender, EventArgs e)
        {
            String str = FormInputBox.ShowInputBoxPwd("进入验证", "请输入开发维护超级密码：", "123");
            if (str != "<ADMIN_PASSWORD>") return;
        }

        //入仓包裹
        private void tsmEnterPackage_Click_1(object sender, EventArgs e)
        {
            try
            {
                // The package-entry window is created once and kept in a static field, so each
                // later opening reuses the same instance.
                if (FmEnterPackage == null)
                    FmEnterPackage = new FormPackageEnter();
                FmEnterPackage.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show("打开入仓模块失败：" + ex.Message);
            }
        }

        private void tsmNewSend_Click(object sender, EventArgs e)
        {
            FormSendPackage form = new FormSendPackage();
            using (form) form.ShowDialog();
        }
        //代寄包裹查询
        private void tsmSendHistory_Click(object sender, EventArgs e)
        {
            // Same reuse logic as tsmPackageQueryFormload, except other children are not hidden.
            // It is also called with null arguments from FormMain_Shown and the double-click
            // handler.
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                Console.WriteLine(MdiChildren[i].Name);
                if (this.MdiChildren[i].Name == typeof(FormSendPKGQuery).Name)
                {
                    this.MdiChildren[i].Activate();
                    FormSendPKGQuery fpac = (FormSendPKGQuery)this.MdiChildren[i];
                    fpac.Hide();
                    fpac.Show();
                    fpac.BringToFront();

                    return;
                }
            }
            FormSendPKGQuery formchild = new FormSendPKGQuery();
            formchild.MdiParent = this;
            formchild.Show();
            formchild.BringToFront();

        }

        private void FormMain_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double-click on the MDI background reopens the first-chosen query only when no
            // child is currently visible; any visible child makes it do nothing.
            foreach (Form childform in MdiChildren) {
                if (childform.Visible) {
                    return;
                }
            }
            if (SenderFormFirst) tsmSendHistory_Click(null, null);
            else tsmPackageQuery_Click(null, null);
        }

        private void tsmPrices_Click(object sender, EventArgs e)
        {
            string strDesp = "《ixdanor网络版》软件实行月费年费制,软件功能定制和升级均免费：\n" + "\n";
            strDesp += "    1.收费取决于数据量，门槛使用费40元每月，400元每年；\n" + "\n";
            strDesp += "    2.平均日包裹量100单以上次月月费上浮（综合成本约=1分钱/包裹）；\n" + "\n";
            strDesp += "    3.短信收费可根据需要充值，会员3.5~4.5分/条（单次多充更优惠）；\n" + "\n";
            strDesp += "以上收费标准为暂定提示性收费规定，实际价格以小灰狼最新公布的价格为准，请咨询软件客服！";

            MessageBox.Show(strDesp);

        }

        private void tsmStatistic_Click(object sender, EventArgs e)
        {
            FormStatistic form = new FormStatistic();
            using (form) form.ShowDialog();
        }

        private void tsmScanOut_Click(object sender, EventArgs e)
        {
            FormScanSend form = new FormScanSend();
            using (form) form.ShowDialog();
        }

        /// <summary>
        /// 系统数据维护服务
        /// </summary>
        private void SeviceOfSystem_Click(object sender, EventArgs e)
        {
        }

        
        //二维码连接入仓
        private void tsmPhoneEnter_Click(object sender, EventArgs e)
        {
            // Only the "demoadmin" account gets the QR code; every other user sees the
            // under-construction notice. The menu item is also disabled in the designer.
            if (VALVOZOConst.LoginUser.UserName != "demoadmin")
            {
                MessageBox.Show("正在建设...敬请期待！");
            }
            else
            {
                // The encoded link combines the web site, the lower-cased ProdCode and the user's
                // SearchFlag.
                string url = String.Format("http://{0}/product/{1}/jinbaoguo.aspx?flag={2}", 
                    VALVOZOConst.WebSite, VALVOZOConst.ProdCode.ToLower(), VALVOZOConst.LoginUser.SearchFlag);
                FormQRCode form = new FormQRCode();
                form.QRCodeValue = url;
                form.QRTitle = "ixdanor-扫码入仓包裹";
                using (form) form.ShowDialog();
            }   
        }
        //二维码连接查询
        private void tsmPhoneQuery_Click(object sender, EventArgs e)
        {
            // Same URL pattern as phone entry but pointing at the query page, and it is open to
            // every user.
            string url = String.Format("http://{0}/product/{1}/chabaoguo.aspx?flag={2}",
                VALVOZOConst.WebSite, VALVOZOConst.ProdCode.ToLower(), VALVOZOConst.LoginUser.SearchFlag);
            FormQRCode form = new FormQRCode();
            form.QRCodeValue = url;
            form.QRTitle = "ixdanor-扫码查包裹";
            using (form) form.ShowDialog();
        }
        //员工管理
        private void tsmEmployees_Click(object sender, EventArgs e)
        {
            FormEmployQuery form = new FormEmployQuery();
            using (form) form.ShowDialog();
        }
        //常用备注管理
        private void tsmUsualRemarks_Click(object sender, EventArgs e)
        {
            // The INI file is created if it is missing, because the new list is written to
            // UserData/DicRemarks.
            string fileini = VALVOZOConst.ConfigINIXMLFile;
            if (!File.Exists(fileini))
            {
                File.CreateText(fileini).Dispose();
            }            
            IniXmlHelper ihelper = new IniXmlHelper(fileini);            
            string sourcestr = StringHelper.Array2String(VALVOZOConst.RemarksUssally);
            string remarks = FormInputBox.ShowInputBox("设置常用的备注下拉列表", "请输入常用的备注（多个以逗号分割）：", sourcestr);
            // A cancelled or empty input leaves the current remarks unchanged.
            if (remarks == null || remarks == "") return;
            remarks = remarks.Replace("，", ",");
            ihelper.IniWrite("UserData", "DicRemarks", remarks);
            // The value is read back after writing, and the in-memory list is updated only when
            // the stored text matches exactly. Example: "A，B" is normalised to "A,B", written,
            // read back and split into ["A", "B"].
            if (remarks == ihelper.IniReadValue("UserData", "DicRemarks", ""))
            {
                MessageBox.Show("常用备注列表修改成功了！");
                VALVOZOConst.RemarksUssally = remarks.Split(new char[] { ',' });
            }
        }

        private void tsmCheckSet_Click(object sender, EventArgs e)
        {
            FormUserConfig form = new FormUserConfig();
            using (form) form.ShowDialog();
        }

        private void tsmBiaoQianSet_Click(object sender, EventArgs e)
        {
            //设置报表数据源
            DataTable dt = FMBiaoQianPrint.getDataSourceTable("package");
            // A single sample row fills the "package" data source so that the template has data to
            // preview while the label layout is edited.
            DataRow newrow = dt.NewRow();
            newrow["FetchCode"] = "A00188";
            newrow["Receiver"] = "王小明";
            newrow["Phone"] = "138****0000";
            dt.Rows.Add(newrow);

            //初始化
            FMBiaoQianPrint.initTemplate(VALVOZOConst.AppRootPath + VALVOZOConst.TemplateFile, "DrabeVexLB20001");
            // The template path is AppRootPath and TemplateFile joined with no separator added.
            // The shared static print form is then shown modally with the sample table as its data
            // source.
            FMBiaoQianPrint.SetOutterDataSource(dt);

            //显示快递单设置报表
            FMBiaoQianPrint.ShowDialog();
            dt = null;
        }
        #endregion
    }
}
