/*
 * Sends SMS notifications through an HTTP SMS handler and keeps a per-phone queue of pending
 * messages. Each static send method validates the number, builds form parameters with the
 * application code, template type and usually the login user, posts them to the handler page on
 * VALVOZOConst.WebSite, logs the attempt and parses the JSON reply into a result whose Result flag
 * and MessageInfo text are returned. SendSMSMessages first counts each phone's waiting packages in
 * the database, then calls SendSMSMessage once per phone with that count and records each outcome
 * through PackageDAO. The instance queue merges messages by phone number under a lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using VelbeTia.DAO;
using VelbeTia.DB;

namespace VelbeTia
{
    class SMSMessage
    {
        public String SMSType { get; set; }
        public String Module { get; set; }
        public String Handset { get; set; }
        public String Param1 { get; set; }
        public String Param2 { get; set; }

        public String FromUser { get; set; }
        public Int32 state { get; set; }

        /// <summary>
        /// The text properties other than FromUser start as empty strings, so a new message has a
        /// non-null Handset to use as a queue key.
        /// </summary>
        public SMSMessage() { SMSType = string.Empty;Module=string.Empty;Handset=string.Empty;Param1=string.Empty;Param2=string.Empty; }

    }

    /// <summary>
    /// Instances hold the pending-message queue; the static methods do the sending and do not touch
    /// it.
    /// </summary>
    class SendSMS
    {
        //发送到达短信存放
        private Dictionary<String, SMSMessage> PKGArrivedSMSQueue = new Dictionary<String, SMSMessage>();
        //发送已签收短信存放
        private Dictionary<String, SMSMessage> PKGSignedSMSQueue = new Dictionary<String, SMSMessage>();

        /// <summary>
        /// Returns null when the queue is empty. Otherwise it returns whichever entry the
        /// dictionary enumerates first, and Dictionary does not guarantee that this is the oldest
        /// one.
        /// </summary>
        public SMSMessage PopQueue()
        {
            lock (PKGArrivedSMSQueue)
            {
                if (PKGArrivedSMSQueue.Count > 0)
                {
                    SMSMessage toReturn = PKGArrivedSMSQueue.First().Value;
                    // Removing by Handset works because EnterQuery keys every entry by its
                    // Handset.
                    PKGArrivedSMSQueue.Remove(toReturn.Handset);
                    return toReturn;
                }
                return null;
            }  
        }

        /// <summary>
        /// A second message for a phone already queued is merged into the queued one: its Param1 is
        /// appended to the queued Param1, and all other fields of the first message are kept. For
        /// example, queuing "A" and then "B" for one phone leaves a single message with Param1
        /// "AB". The method always returns true, and the lock covers only the if/else.
        /// </summary>
        public bool EnterQuery(SMSMessage msg)
        {

            lock (PKGArrivedSMSQueue)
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

        /// <param name="sSMSType">为空-默认发送列表短信模板，非空-发送单条短信模板</param>
        internal static bool SendSMSMessage(string handset, string receiver, int iNum, string sDef, out string sMsgReturn, string sSMSType = null) 
        {

            // The number is checked before any database lookup or request, so an invalid phone
            // costs nothing and returns this message.
            if (RenvaNo.VALVOZOHelper.StringHelper.IsMobilePhone(handset) == false)
            {
                sMsgReturn = "手机格式无效！";
                return false;
            }

            // The fetch codes of this phone's packages for the login user are sent as the Code
            // parameter.
            string sFetchCode = PackageDAO.LoadAllFetchCodeByHandset(handset, VALVOZOConst.LoginUser);

            Dictionary<String, String> para = new Dictionary<string, string>();
            para.Add("AppCode", "VelbeTia");
            para.Add("Customer", VALVOZOConst.LoginUser.UserName);
            para.Add("Handset", handset);
            para.Add("Num", iNum.ToString());
            para.Add("Code", sFetchCode);
            // A null sSMSType selects the ARRIVEDSIMPLE template, which is the list-style message
            // described above.
            para.Add("SMSType", sSMSType ?? "ARRIVEDSIMPLE");
            para.Add("SMSAppKey", VALVOZOConst.SMSAppkey);

            string sResult = string.Empty;
            RenvaNo.Helper.VALVOZOResult result = new RenvaNo.Helper.VALVOZOResult();
            try
            {
                // The log line is written only after the post returns. An exception from the post
                // or from logging is reported through sMsgReturn and returns false.
                sResult = RenvaNo.VALVOZOHelper.HttpHelper.GetResponseString(RenvaNo.VALVOZOHelper.HttpHelper.DoPost(string.Format("http://{0}/SMS/AppSMSHandle.aspx",VALVOZOConst.WebSite), para));
                RenvaNo.VALVOZOHelper.LogHelper.WriteLog(string.Format("发送短信-手机号{0}包裹数{1}...{2}!", handset, iNum, receiver + sDef));
            }
            catch (System.Exception ex)
            {
                sMsgReturn = ex.Message;
                return false;
            }
            try
            {
                // An empty reply is not parsed, so the freshly constructed result supplies the
                // return value and message.
                if (sResult.Length > 0)
                    result = (RenvaNo.Helper.VALVOZOResult)RenvaNo.Helper.JsonHelper.JsonToObject(sResult, result);
                sMsgReturn = result.MessageInfo;
                return result.Result;
            }
            catch (System.Exception exc)
            {
                // A reply that cannot be parsed is reported with this prefix instead of being
                // thrown.
                sMsgReturn = "异常(VALVOZO_SMS_RET):" + exc.Message;
                return false;
            }
            

        }

        /// <summary>
        /// 发送短信给指定用户
        /// </summary>
        internal static bool SendSMSOnlyOne(string ExpressNO, string handset, string sFetchCode, out string sMsgReturn, string sSMSType = null)
        {

            if (RenvaNo.VALVOZOHelper.StringHelper.IsMobilePhone(handset) == false)
            {
                sMsgReturn = "手机格式无效！";
                return false;
            }

            Dictionary<String, String> para = new Dictionary<string, string>();
            para.Add("AppCode", "VelbeTia");
            para.Add("SMSAppKey", VALVOZOConst.SMSAppkey);//发送渠道
            para.Add("Customer", VALVOZOConst.LoginUser.UserName);
            para.Add("Handset", handset);
            para.Add("Code", sFetchCode);
            // ExpressNO must have at least four characters; a shorter one throws
            // ArgumentOutOfRangeException here, outside both try blocks. For example, "SF12345678"
            // gives "5678".
            string sNOTail = ExpressNO.Substring(ExpressNO.Length - 4);//信息价取运单后4位
            // Null or "1ArrivedMSGCodeTail" sends Num "*5678". Any other value sends the
            // "1ArrivedMSGTail" template with Num "*5678-1"; the passed type itself is never sent.
            if (sSMSType == null || sSMSType=="1ArrivedMSGCodeTail")
            {
                para.Add("SMSType", "1ArrivedMSGCodeTail");
                para.Add("Num", string.Format("*{0}", sNOTail));
            }
            else  //仅有运单信息的短信
            {
                para.Add("SMSType", "1ArrivedMSGTail");
                para.Add("Num", string.Format("*{0}-1", sNOTail));
            }

            string sResult = string.Empty;
            RenvaNo.Helper.VALVOZOResult result = new RenvaNo.Helper.VALVOZOResult();
            try
            {
                sResult = RenvaNo.VALVOZOHelper.HttpHelper.GetResponseString(RenvaNo.VALVOZOHelper.HttpHelper.DoPost(string.Format("http://{0}/SMS/AppSMSHandle.aspx", VALVOZOConst.WebSite), para));
                RenvaNo.VALVOZOHelper.LogHelper.WriteLog(string.Format("发送短信-手机号{0}-包裹尾号{1},取件码{2}!", handset, sNOTail, sFetchCode));
            }
            catch (System.Exception ex)
            {
                sMsgReturn = ex.Message;
                return false;
            }
            try
            {
                if (sResult.Length > 0)
                    result = (RenvaNo.Helper.VALVOZOResult)RenvaNo.Helper.JsonHelper.JsonToObject(sResult, result);
                // The package record is updated inside the try, so a database failure there also
                // returns false with the SendSMSingle prefix, even if the SMS was accepted.
                sMsgReturn = result.MessageInfo;
                //更新包裹记录sm_send_return
                DAO.PackageDAO.UpdateMessaged(ExpressNO, result.Result, sMsgReturn);
                return result.Result;
            }
            catch (System.Exception exc)
            {
                sMsgReturn = "异常(SendSMSingle):" + exc.Message;
                return false;
            }
            

        }

        /// <summary>
        /// 发送验证码
        /// </summary>
        internal static bool SendSMSVerifyCode(string handset, out string sMsgReturn)
        {
            // This request carries an empty Customer and no SMSAppKey, Num or Code; only the phone
            // and the confirm-code template are sent.
            if (RenvaNo.VALVOZOHelper.StringHelper.IsMobilePhone(handset) == false)
            {
                sMsgReturn = "手机格式无效！";
                return false;
            }

            Dictionary<String, String> para = new Dictionary<string, string>();
            para.Add("AppCode", "VelbeTia");
            para.Add("Customer", "");
            para.Add("Handset", handset);
            para.Add("SMSType", "ConfirmCode");//验证码短信模板


            string sResult = string.Empty;
            RenvaNo.Helper.VALVOZOResult result = new RenvaNo.Helper.VALVOZOResult();
            try
            {
                sResult = RenvaNo.VALVOZOHelper.HttpHelper.GetResponseString(RenvaNo.VALVOZOHelper.HttpHelper.DoPost(string.Format("http://{0}/SMS/AppSMSHandle.aspx",VALVOZOConst.WebSite), para));
                RenvaNo.VALVOZOHelper.LogHelper.WriteLog(string.Format("发送验证码短信-手机号{0}!", handset));
            }
            catch (System.Exception ex)
            {
                sMsgReturn = ex.Message;
                return false;
            }
            try
            {
                if (sResult.Length > 0)
                    result = (RenvaNo.Helper.VALVOZOResult)RenvaNo.Helper.JsonHelper.JsonToObject(sResult, result);
                sMsgReturn = result.MessageInfo;
                
                return result.Result;
            }
            catch (System.Exception exc)
            {
                sMsgReturn = "异常(VALVOZO_SMS_RET):" + exc.Message;
                return false;
            }
        }



        /// <summary>
        /// 发送短信到达短信列表中的短信
        /// </summary>
        internal static int SendSMSMessages(Dictionary<string,int> dictHandsets, out int iMsgSuccess, out int iMsgFailed, out string sOutMsg)
        {
            // The out counters are zeroed first so every return path reports defined counts.
            iMsgSuccess = 0;
            iMsgFailed = 0;
            int iAllNeedSMSPkgCount = 0;
            // The query counts this login user's packages in the NoSigned or Excepted state. The
            // enum values and user ID are formatted into the SQL text, and only the phone is a
            // parameter. With no matching rows, SUM returns NULL, which becomes 0 below.
            String searchSql = String.Format("select sum(1) from {0} where {1} in({2},{3}) and {4}={5} ",
               PackageDAO.DB_TABLENAME, "State", (int)Package.ExpressState.NoSigned, (int)Package.ExpressState.Excepted, "UserID", VALVOZOConst.LoginUser.UserID);
            searchSql += " and Phone=@Phone ";

            //统计发送的短信的包裹数
            IDbCommand dbcmd = null;
            Dictionary<string,int> dickSend = new Dictionary<string, int>();
            try
            {
                dbcmd = DbAccess.CreateDBCommand();
                dbcmd.CommandText = searchSql;
                IDbDataParameter phoneParam = dbcmd.CreateParameter();
                phoneParam.ParameterName = "@Phone";
                // One command and one parameter are reused for every phone, and only the parameter
                // Value changes per iteration.
                dbcmd.Parameters.Add(phoneParam);
                // Only the keys of dictHandsets are used; its int values are ignored, and the
                // package count comes from the database instead.
                foreach (string handset in dictHandsets.Keys)
                {
                    phoneParam.Value = handset;
                    object oCount = dbcmd.ExecuteScalar();
                    int iPkcount = (oCount == null || oCount == DBNull.Value) ? 0 : int.Parse(oCount.ToString());
                    iAllNeedSMSPkgCount += iPkcount;
                    // A phone with no waiting packages gets no message and is counted neither as a
                    // success nor as a failure.
                    if (iPkcount > 0)
                    {
                        if (dickSend.ContainsKey(handset)) dickSend[handset] = iPkcount;
                        else dickSend.Add(handset, iPkcount);
                    }
                }
                dbcmd.Connection.Close();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                if (dbcmd != null && dbcmd.Connection!=null) dbcmd.Connection.Close();
                sOutMsg = "统计待取包裹数失败：" + ex.Message;
                // If counting fails, nothing is sent, every input phone is counted as failed, and
                // 0 is returned.
                iMsgFailed = dictHandsets.Count;
                return 0;
            }
            //成功与失败的数量统计
            sOutMsg = string.Empty;
            Boolean bisSendOk = false;

            foreach (String handset in dickSend.Keys)
            {
                // sOutMsg is overwritten on each pass, so after the loop it holds only the last
                // phone's reply, or an empty string if no phone had packages.
                bisSendOk = SendSMSMessage(handset, "", dickSend[handset], "", out sOutMsg);
                if (bisSendOk) { iMsgSuccess++; }
                else { iMsgFailed++; }
                // The outcome is written back for every phone that was sent to, whether or not the
                // send succeeded.
                PackageDAO.SendMessageReturnByHandset(handset, VALVOZOConst.LoginUser,bisSendOk, sOutMsg);
            }

            // The return value is the total number of waiting packages, not the number of
            // messages. For example, phone A with 3 packages and phone B with 0 returns 3, sends
            // one message, and leaves B uncounted.
            return iAllNeedSMSPkgCount;
        }
    }
}
