/*
 * Starts the desktop application. Main registers a handler that shows unhandled UI-thread
 * exceptions in a dialog while the program keeps running, records the product version, picks the
 * web host from the first command-line argument, sets the debug flag and opens the login form.
 * CheckNewVersion is a separate entry point: it makes sure an Update folder exists, asks the
 * update helper whether a newer version is listed in VALVOZOConst.UpdateXMLFile, and, if the user
 * agrees, starts the update and ends this process.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Security.Permissions;
using VelbeTia.DAO;
using System.Web;

namespace VelbeTia
{
    static class Program
    {  
        /// <summary>
        /// 判断应用程序是否在运行中
        /// </summary>
        /// <returns>返回Process不为空即在运行</returns>
        public static Process RunningInstance()
        {
            //允许多开程序
            return null;
        }

        /// <summary>
        /// With needShowBox false, the "already latest" and failure messages are suppressed, but
        /// the upgrade prompt is still shown when a newer version exists.
        /// </summary>
        public static void CheckNewVersion(bool needShowBox = true)
        {
            // Errors while preparing the Update folder are swallowed so that the version check
            // below still runs.
            try
            {
                string AppPath = Application.StartupPath + @"\Update";
                if (!System.IO.Directory.Exists(AppPath))
                {
                    System.IO.Directory.CreateDirectory(AppPath);
                }
                string VALVOZOUpdator = Application.StartupPath + @"\XHLUpdate.exe";
                bool bFind = System.IO.File.Exists(VALVOZOUpdator);
                if (!bFind)
                {
                }
            }
            catch (Exception ex)
            { }
            try
            {
                // A true result means the helper found a newer version than
                // Application.ProductVersion for this application code.
                bool iret = RenvaNo.VALVOZOHelper.UpdateHelper.CheckNewVersion("VelbeTia", Application.ProductVersion, VALVOZOConst.UpdateXMLFile); ;

                if (iret == true)
                {
                    DialogResult dr = MessageBox.Show("检测到新版本软件！是否马上升级？", "升级提示", MessageBoxButtons.OKCancel);
                    if (dr == DialogResult.OK)
                    {
                        RenvaNo.VALVOZOHelper.UpdateHelper.DoUpdateNewVersion("VelbeTia", Application.ProductVersion, Application.ExecutablePath);
                        Process current = Process.GetCurrentProcess();
                        long currentid = current.Id;
                        // Killing the current process ends it at once, so nothing after this runs
                        // and the running executable is no longer in use while the update
                        // proceeds.
                        current.Kill();
                    }
                }
                else
                {
                    if(needShowBox)MessageBox.Show("当前已经是最新版本了！");
                }
            }
            catch (Exception ex)
            {
                // Any failure in the check or the update start lands here and is only reported
                // when needShowBox is true.
                if (needShowBox) MessageBox.Show("升级检测失败(PCNV)：" + ex.Message);
            }
        }

        /// <summary>
        /// 程序入口
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            Process process = RunningInstance();
            if (process == null)
            {
                iniProductInfo();
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                //与Windows一样，界面事件中未处理的异常以异常对话框提示，程序继续运行
                Application.ThreadException += (sender, e) => { using (ThreadExceptionDialog dlg = new ThreadExceptionDialog(e.Exception)) dlg.ShowDialog(); };

                try
                {
                    // These defaults apply when no argument is given; the debug flag is recomputed
                    // after this block anyway.
                    VALVOZOConst.APP_ISDEBUG = false;
                    VALVOZOConst.WebSite = "www.parcelnotify.example";
                    // Only args[0] is read: "com" selects the alternate host, while "vip" or any
                    // other value keeps the default host.
                    if(args.Length!=0)
                    {
                        if (args[0] == "com") VALVOZOConst.WebSite = "www.parcelnotify-alt.example";
                        else if (args[0] == "vip") VALVOZOConst.WebSite = "www.parcelnotify.example";
                    }
                    
                 
                }
                catch (System.Exception ex)
                { }
                
                // This replaces the false set above; for example, a start path such as
                // C:\proj\bin\Debug contains "bin\" at an index above 0, giving true, while an
                // install folder without it gives false.
                VALVOZOConst.APP_ISDEBUG = Application.StartupPath.IndexOf(@"bin\") > 0;
                // Run blocks until the login form closes, which ends the message loop.
                Application.Run(new VelbeTia.FormLogin());
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("ixdanor网络版 已经在运行了!\n(如找不到，请到任务管理器查看或终止)");
                System.Windows.Forms.Application.Exit();
            }
        }

        private static void iniProductInfo()
        {
            // The version is stored before any form is created so that later code can read it from
            // VALVOZOConst.
            VALVOZOConst.CurrentVersion = Application.ProductVersion;
        }
    }

}
