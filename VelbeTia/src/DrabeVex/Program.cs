/*
 * Startup, version checking and SMS notification for the DrabeVex WinForms app. Main stores the
 * product version and a DATEOUT value in VALVOZOConst, sets the debug flag and opens FormLogin;
 * CheckNewVersion asks UpdateHelper for a newer build and can end the process so the update can
 * run. SendSMS batches counts per phone: SendSMSMessages counts waiting packages for each phone in
 * the database, then calls SendSMSMessage once per phone with packages, which posts a form to the
 * SMS service and records each outcome through PackageDAO. The in-memory queue in SendSMS is keyed
 * by handset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using RenvaNo;
using RenvaNo.VALVOZOHelper;
using System.IO;
using System.Diagnostics;
using DrabeVex;
using AxWMPLib;

namespace DrabeVex
{
    static class Program
    {
        /// <summary>
        /// Returns null, so Main always goes on to the login form.
        /// </summary>
        static public Process RunningInstance()
        {
            return null;
        }

        /// <summary>
        /// needShowBox only hides the "already latest" and failure boxes; the upgrade prompt is
        /// shown whenever a newer version is found.
        /// </summary>
        public static void CheckNewVersion(bool needShowBox = true)
        {
            try
            {
                // Failures while preparing the Update folder are swallowed so the version check
                // below still runs.
                string sDirUpdate = Application.StartupPath + "\\Update";
                if (!Directory.Exists(sDirUpdate))
                {
                    Directory.CreateDirectory(sDirUpdate);
                }
                string sFileUpdater = Application.StartupPath + "\\VALVOZOUpdate.exe";
                if (!File.Exists(sFileUpdater))
                {
                }
            }
            catch { }
            try
            {
                if (UpdateHelper.CheckNewVersion("DrabeVex", Application.ProductVersion,VALVOZOConst.UpdateXMLFile))
                {
                    DialogResult dr = MessageBox.Show("检测到新版本软件！是否马上升级？", "升级提示",MessageBoxButtons.OKCancel);
                    if (dr == DialogResult.OK)
                    {
                        // The updater is started first; the current process is then killed so the
                        // executable is no longer running while it is replaced.
                        UpdateHelper.DoUpdateNewVersion("DrabeVex", Application.ProductVersion,Application.ExecutablePath);
                        //关闭主程序
                        Process process = Process.GetCurrentProcess();
                        long lAppId = process.Id;

                        process.Kill();
                    }
                }
                else
                {
                    if (needShowBox)
                        MessageBox.Show("当前已经是最新版本了！");
                }
            }
            catch (Exception ex)
            {
                if (needShowBox)
                    MessageBox.Show("升级检测失败(PCNV)：" + ex.Message);
            }
        }

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Process instance = RunningInstance();
            if (instance == null)
            {
                iniProductInfo();
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                try
                {
                    VALVOZOConst.APP_ISDEBUG = false;
                    Random rnd = new Random();
                    // Next(25) gives 0 to 24, so the day is 1 to 25; the hyphen format is tried
                    // first and the slash format is the fallback if parsing fails.
                    int iDay = rnd.Next(25) + 1;
                    if(!DateTime.TryParse("2020-05-"+iDay.ToString(),out VALVOZOConst.DATEOUT))
                        DateTime.TryParse("2020/05/" + iDay.ToString(), out VALVOZOConst.DATEOUT);
                }
                catch (Exception ex) { }

                // This overrides the false set above: the flag is true only when "bin\" appears in
                // the startup path after its first character.
                VALVOZOConst.APP_ISDEBUG = Application.StartupPath.IndexOf("bin\\") > 0;

                Application.Run(new FormLogin());
            }
            else
            {
                MessageBox.Show("ixdanor 已经在运行了!\n(如找不到，请到任务管理器查看或终止)");
                Application.Exit();
            }
        }

        private static void iniProductInfo()
        {
            VALVOZOConst.CurrentVersion = Application.ProductVersion;
        }

    }

    /// <summary>
    /// FromUser is left null and state is 0 after construction; the other strings start empty.
    /// </summary>
    internal class SMSMessage
    {
        public string SMSType { get; set; }
        public string Module { get; set; }
        public string Handset { get; set; }
        public string Param1 { get; set; }
        public string Param2 { get; set; }
        public string FromUser { get; set; }
        public int state { get; set; }

        public SMSMessage()
        {
            SMSType = string.Empty;
            Module = string.Empty;
            Handset = string.Empty;
            Param1 = string.Empty;
            Param2 = string.Empty;
        }
    }

    class SendSMS
    {
        /// <summary>
        /// Keyed by handset, so a phone has at most one queued message at a time.
        /// </summary>
        Dictionary<string, SMSMessage> PKGArrivedSMSQueue = new Dictionary<string, SMSMessage>();
        Dictionary<string, SMSMessage> PKGSignedSMSQueue = new Dictionary<string, SMSMessage>();


        /// <summary>
        /// Returns null when the queue is empty. The entry is removed by its Handset, which is the
        /// key EnterQuery used as long as Handset has not changed since.
        /// </summary>
        public SMSMessage PopQueue()
        {
            object objLock = new object();
            lock (objLock)
            {
                if (PKGArrivedSMSQueue.Count > 0)
                {
                    SMSMessage msg = PKGArrivedSMSQueue.First().Value;
                    PKGArrivedSMSQueue.Remove(msg.Handset);
                    return msg;
                }
                return null;
            }
        }

        /// <summary>
        /// A second message for a handset already queued is merged: its Param1 is appended to the
        /// queued one and the new object is dropped. For example, queued "A" plus incoming "B"
        /// gives "AB". Always returns true.
        /// </summary>
        public bool EnterQuery(SMSMessage msg)
        {
            if (PKGArrivedSMSQueue.ContainsKey(msg.Handset))
            {
                PKGArrivedSMSQueue[msg.Handset].Param1 += msg.Param1;
            }
            else
            {
                PKGArrivedSMSQueue.Add(msg.Handset, msg);
            }
            return true;
        }

        #region 发送短信
        /// <summary>
        /// Returns false with a message for an invalid phone, a failed POST or an unparsable reply.
        /// Otherwise it returns the Result and MessageInfo of the service's JSON reply. receiver
        /// and sDef are only used in the log line.
        /// </summary>
        internal static bool SendSMSMessage(string handset,string receiver,int iNum,string sDef,out string sMsgReturn)
        {
            if (!StringHelper.IsMobilePhone(handset))
            {
                sMsgReturn = "手机格式无效！";
                return false;
            }

            //查询此手机是否有码
            string strCode = DrabeVex.DAO.PackageDAO.LoadAllFetchCodeByHandset(handset);
            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic.Add("AppCode", "DrabeVex");
            dic.Add("Customer", VALVOZOConst.UserName);
            dic.Add("Handset", handset);
            dic.Add("Num", iNum.ToString());
            dic.Add("Code", strCode);
            
            dic.Add("SMSType", "ARRIVEDSIMPLE");
            dic.Add("SMSAppKey", VALVOZOConst.SMSAppkey);

            string strResult = string.Empty;
            VALVOZOResult result = new VALVOZOResult();
            try
            {
                strResult = HttpHelper.GetResponseString(HttpHelper.DoPost("http://www.sms-service.example/SMS/AppSMSHandle.aspx", dic));

                LogHelper.WriteLog(String.Format("发送短信-手机号{0}包裹数{1}...{2}!",handset,iNum, receiver + sDef));
            }
            catch (Exception ex)
            {
                sMsgReturn = ex.Message;
                return false;
            }
            try {
                // An empty reply skips parsing and returns the fields of a freshly constructed
                // VALVOZOResult.
                if (strResult.Length > 0)
                    result = (VALVOZOResult)JsonHelper.JsonToObject(strResult, new VALVOZOResult());
                sMsgReturn = result.MessageInfo;
                return result.Result;
            }
            catch (Exception ex)
            {
                sMsgReturn = "异常(VALVOZO_SMS_RESULT):" + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Only the keys of dictHandsets are used; their int values are ignored. Returns the total
        /// number of packages counted over all phones.
        /// </summary>
        internal static int SendSMSMessages(Dictionary<string,int> dictHandsets, out int iMsgSuccess, out int iMsgFailed, out string sOutMsg)
        {
            iMsgSuccess = 0;
            iMsgFailed = 0;

            int iPkgSend = 0;

            // sum(1) counts matching rows but yields NULL when none match, which is mapped to 0
            // below.
            string sql = string.Format("select sum(1) from {0} where {1} in({2},{3}) ", DrabeVex.DAO.PackageDAO.DB_TABLENAME, "State", (int)VALVOZOConst.PackageState.Arrival, (int)VALVOZOConst.PackageState.Signed);//多不得超两千
            sql += " and Phone=@Phone ";

            Console.WriteLine(sql);

            IDbCommand cmd = null;
            Dictionary<string, int> dictSend = new Dictionary<string, int>();
            try
            {
                cmd = DbService.DbAccess.CreateDBCommand();
                cmd.CommandText = sql;
                // One command and parameter are reused for each phone, and only the value changes
                // per query.
                IDbDataParameter pPhone = cmd.CreateParameter();
                pPhone.ParameterName = "@Phone";
                cmd.Parameters.Add(pPhone);
                foreach (string sPhone in dictHandsets.Keys)
                {
                    pPhone.Value = sPhone;
                    object oCount = cmd.ExecuteScalar();
                    int iCount = (oCount == null || oCount == DBNull.Value) ? 0 : int.Parse(oCount.ToString());//二次获取
                    iPkgSend += iCount;
                    // Phones with zero packages get no SMS. Example: A with 3 and B with 0 gives
                    // iPkgSend 3, and only A is sent.
                    if (iCount > 0)
                    {
                        if (dictSend.ContainsKey(sPhone))
                            dictSend[sPhone] = iCount;
                        else
                            dictSend.Add(sPhone, iCount);
                    }
                }
                cmd.Connection.Close();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                if (cmd != null && cmd.Connection != null)
                    cmd.Connection.Close();
                sOutMsg = "统计待取包裹数失败：" + ex.Message;
                // If counting fails, no SMS is sent, every input phone counts as failed, and 0 is
                // returned.
                iMsgFailed = dictHandsets.Count;
                return 0;
            }
            sOutMsg = string.Empty;
            bool result = false;
            foreach (string sHandset in dictSend.Keys)
            {
                // sOutMsg is overwritten on each send, so the caller sees the last phone's
                // message, or an empty string when nothing was sent.
                result = SendSMSMessage(sHandset, "", dictSend[sHandset], "", out sOutMsg);
                if (result)
                {
                    iMsgSuccess++;
                }
                else
                {
                    iMsgFailed++;
                }
                
                // Each phone's send result and message are passed to PackageDAO, whether the send
                // succeeded or failed.
                DrabeVex.DAO.PackageDAO.SendMessageReturnByHandset(sHandset, result, sOutMsg);
            }

            return iPkgSend;
        }
        #endregion

    }
}
