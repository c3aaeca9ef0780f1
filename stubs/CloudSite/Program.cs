// CloudSite：软件厂商会员网站（www.parcelnotify.example）的替身，供本机运行与测试使用。
// 真网站无法取得，这里只答程序用到的三项：登录 /CloudCustomer/AppLogin.aspx、短信 /SMS/AppSMSHandle.aspx、
// 升级列表 /Update/UpdateList.xml；其余一律 404。它同时是授权服务器，但从不发放授权码（UserAppKey）。
// 程序经 http_proxy 指向本替身，请求保留网站主机名。用法：mono CloudSite.exe 端口 [短信发件箱文件]
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;
using RenvaNo.Helper;
using RenvaNo.VALVOZOHelper;

namespace CloudSite
{
    class Program
    {
        static string folder = AppDomain.CurrentDomain.BaseDirectory;
        static string outbox;

        static void Main(string[] args)
        {
            outbox = args.Length > 1 ? args[1] : Path.Combine(folder, "sms-outbox.txt");
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(string.Format("http://*:{0}/", args[0]));
            listener.Start();
            Console.WriteLine("会员网站替身已启动，端口 {0}，短信发件箱 {1}", args[0], outbox);
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                try
                {
                    Handle(ctx);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                    Answer(ctx, 500, "text/plain", ex.Message);
                }
            }
        }

        static void Handle(HttpListenerContext ctx)
        {
            string method = ctx.Request.HttpMethod, path = ctx.Request.Url.AbsolutePath;
            Console.WriteLine("{0} {1} {2}", DateTime.Now.ToString("HH:mm:ss"), method, ctx.Request.Url);
            if (method == "POST" && path.Equals("/CloudCustomer/AppLogin.aspx", StringComparison.OrdinalIgnoreCase))
                Answer(ctx, 200, "application/json", JsonHelper.ObjectToJson(Login(ReadForm(ctx.Request))));
            else if (method == "POST" && path.Equals("/SMS/AppSMSHandle.aspx", StringComparison.OrdinalIgnoreCase))
                Answer(ctx, 200, "application/json", JsonHelper.ObjectToJson(SendSMS(ReadForm(ctx.Request))));
            else if (method == "GET" && path.Equals("/Update/UpdateList.xml", StringComparison.OrdinalIgnoreCase))
                Answer(ctx, 200, "text/xml", File.ReadAllText(Path.Combine(folder, "UpdateList.xml")));
            else
                Answer(ctx, 404, "text/plain", "404 Not Found");
        }

        static NameValueCollection ReadForm(HttpListenerRequest request)
        {
            using (StreamReader reader = new StreamReader(request.InputStream, Encoding.UTF8))
            {
                return HttpUtility.ParseQueryString(reader.ReadToEnd(), Encoding.UTF8);
            }
        }

        static void Answer(HttpListenerContext ctx, int status, string type, string text)
        {
            byte[] data = Encoding.UTF8.GetBytes(text);
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = type + "; charset=utf-8";
            ctx.Response.ContentLength64 = data.Length;
            ctx.Response.OutputStream.Write(data, 0, data.Length);
            ctx.Response.Close();
        }

        /// <summary>
        /// 帐号表 accounts.txt：用户名,密码,UserID,CompanyID,CompanyName,LoginLevel,SearchFlag
        /// </summary>
        static List<string[]> LoadAccounts()
        {
            return File.ReadAllLines(Path.Combine(folder, "accounts.txt"), Encoding.UTF8)
                .Where(l => l.Trim().Length > 0 && !l.StartsWith("#"))
                .Select(l => l.Split(',').Select(s => s.Trim()).ToArray()).ToList();
        }

        static VALVOZOResult Login(NameValueCollection form)
        {
            VALVOZOResult result = new VALVOZOResult { AppCode = form["AppCode"], Service = "AppLogin" };
            List<string[]> accounts = LoadAccounts();
            string[] acc = accounts.FirstOrDefault(a => a[0] == form["Customer"]);
            if (acc == null || EncriptHelper.MD5(acc[1], "UTF-8") != form["Password"])
            {
                result.MessageInfo = "用户名或密码错误！";
                return result;
            }
            result.Result = true;
            result.MessageInfo = "登录成功";
            result.ReturnVal = new Dictionary<string, string>
            {
                { "UserID", acc[2] }, { "CompanyID", acc[3] }, { "CompanyName", acc[4] },
                { "LoginLevel", acc[5] }, { "SearchFlag", acc[6] },
                { "EMPower", "未授权" }, { "SMSAppKey", "cloudsite-sms" },
                { "CompanyUsers", string.Join(",", accounts.Where(a => a[3] == acc[3]).Select(a => a[2] + ":" + a[0]).ToArray()) }
            };
            return result;
        }

        static VALVOZOResult SendSMS(NameValueCollection form)
        {
            VALVOZOResult result = new VALVOZOResult { AppCode = form["AppCode"], Service = "AppSMSHandle" };
            string handset = form["Handset"] ?? string.Empty;
            if (!StringHelper.IsMobilePhone(handset))
            {
                result.MessageInfo = "手机号码无效，短信未发送！";
                return result;
            }
            string customer = form["Customer"] ?? string.Empty;
            string[] acc = LoadAccounts().FirstOrDefault(a => a[0] == customer);
            VALVOZOMessageTest msg = new VALVOZOMessageTest
            {
                AppCode = form["AppCode"], Customer = customer, SMSType = form["SMSType"], PhoneNumbers = handset,
                ParamsDict = new Dictionary<string, string>
                {
                    { "num", form["Num"] ?? "" }, { "code", form["Code"] ?? "" },
                    { "siteinfo", acc != null ? acc[4] : "代收点" }, { "sitecontact", customer }
                }
            };
            //未定义的短信类型不写正文
            string content = msg.BuildContent();
            if (content == VALVOZOMessageTest.TXT_UNKNOWN) content = string.Empty;
            File.AppendAllText(outbox, string.Join("\t", new[] { DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), customer, handset,
                form["SMSType"], form["Num"], form["Code"], content }) + Environment.NewLine, new UTF8Encoding(false));
            result.Result = true;
            result.MessageInfo = "短信已发送";
            return result;
        }
    }
}
