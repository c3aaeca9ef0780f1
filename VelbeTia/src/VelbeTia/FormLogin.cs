/*
 * Signs in a site account against the member website and, only on success, opens the main form.
 * DoLogin posts the product code, user name and the password passed through EncriptHelper.MD5,
 * then parses the JSON reply into a VALVOZOResult. On success it fills the static VALVOZOConst
 * session state that later screens read: login user, company users, powers, keys and per-user
 * config. btLogin_Click hides this form and shows FormMain when DoLogin returns true; otherwise it
 * shows the message DoLogin produced.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RenvaNo.Helper;
using RenvaNo.VALVOZOHelper;
using VelbeTia.DAO;

namespace VelbeTia
{
    /// <summary>
    /// 登录窗体：到会员网站验证站点帐号，成功后打开主窗体
    /// </summary>
    public partial class FormLogin : Form
    {
        public FormLogin()
        {
            InitializeComponent();
        }

        private void btLogin_Click(object sender, EventArgs e)
        {
            string sMsg;
            // Only the user name is trimmed, so leading or trailing spaces in the password count
            // as part of it.
            if (DoLogin(txtUserName.Text.Trim(), txtPassword.Text, out sMsg))
            {
                this.Hide();
                new FormMain().Show();
            }
            else
            {
                MessageBox.Show(sMsg, "登录");
            }
        }

        private void btExit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// 登录会员网站，成功时填写登录用户、单位用户、授权与用户设置
        /// </summary>
        internal static bool DoLogin(string sUserName, string sPassword, out string sMsg)
        {
            if (sUserName.Length == 0 || sPassword.Length == 0)
            {
                sMsg = "用户名和密码不能为空！";
                return false;
            }
            Dictionary<string, string> para = new Dictionary<string, string>();
            para.Add("AppCode", VALVOZOConst.ProdCode);
            para.Add("Customer", sUserName);
            para.Add("Password", EncriptHelper.MD5(sPassword, "UTF-8"));
            VALVOZOResult result;
            try
            {
                // Any exception from the post or from JSON parsing becomes a message and false, so
                // connection problems never reach the caller as exceptions.
                string sResult = HttpHelper.GetResponseString(HttpHelper.DoPost(string.Format("http://{0}/CloudCustomer/AppLogin.aspx", VALVOZOConst.WebSite), para));
                result = (VALVOZOResult)JsonHelper.JsonToObject(sResult, new VALVOZOResult());
            }
            catch (Exception ex)
            {
                sMsg = "连接会员网站失败：" + ex.Message;
                return false;
            }
            // The server's message is passed out on both success and failure.
            sMsg = result.MessageInfo;
            if (!result.Result) return false;

            Dictionary<string, string> ret = result.ReturnVal;
            VALVOZOConst.LoginUser = new UserInfo
            {
                UserID = long.Parse(ret["UserID"]),
                UserName = sUserName,
                CompanyID = long.Parse(ret["CompanyID"]),
                CompanyName = ret["CompanyName"],
                LoginLevel = int.Parse(ret["LoginLevel"]),
                SearchFlag = ret["SearchFlag"]
            };
            VALVOZOConst.CompanyUsers = new Dictionary<string, string>();
            // The reply lists users as comma-separated key:value pairs. For example, "a:x,b:y,"
            // gives {a→x, b→y}: the trailing empty entry is dropped, and a repeated key keeps its
            // last value because the indexer overwrites it.
            foreach (string user in ret["CompanyUsers"].Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] pair = user.Split(':');
                VALVOZOConst.CompanyUsers[pair[0]] = pair[1];
            }
            VALVOZOConst.EMPower = ret["EMPower"];
            VALVOZOConst.SMSAppkey = ret["SMSAppKey"];
            // When UserAppKey is absent, the previous value of VALVOZOConst.UserAppKey stays.
            if (ret.ContainsKey("UserAppKey")) VALVOZOConst.UserAppKey = ret["UserAppKey"];
            // This has to run after LoginUser is set, because the lookup uses its UserID.
            VALVOZOConst.DictUserConfig = UserConfigDAO.SearchUserConfigs(VALVOZOConst.LoginUser.UserID);
            return true;
        }
    }
}
