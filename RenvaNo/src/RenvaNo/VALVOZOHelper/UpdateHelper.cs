/*
 * Checks a remote XML update list for a newer version of an app and, when asked, downloads that
 * version's file and passes it to a separate updater program. CheckNewVersion remembers the list
 * URL in a static field, and DoUpdateNewVersion reads the list again from that URL, so the check
 * must run first. Each call downloads the list anew.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Xml;

namespace RenvaNo.VALVOZOHelper
{
    /// <summary>
    /// 在线升级：升级列表 &lt;UpdateList&gt;&lt;App Code=".." Version=".." File="新版本文件URL"/&gt;&lt;/UpdateList&gt;
    /// </summary>
    public static class UpdateHelper
    {
        /// <summary>
        /// Set only by CheckNewVersion and read by later update calls.
        /// </summary>
        private static string lastUpdateXmlFile;

        /// <summary>
        /// 升级列表中该应用的版本高于当前版本时返回true
        /// </summary>
        public static bool CheckNewVersion(string appCode, string currentVersion, string updateXmlFile)
        {
            lastUpdateXmlFile = updateXmlFile;
            XmlElement app = LoadAppNode(appCode);
            // Version compares part by part as numbers, so 1.10 is newer than 1.9; a malformed
            // version string throws.
            return app != null && new Version(app.GetAttribute("Version")) > new Version(currentVersion);
        }

        /// <summary>
        /// 下载新版本文件到程序目录的 Update 文件夹，并启动升级程序 XHLUpdate.exe
        /// </summary>
        public static void DoUpdateNewVersion(string appCode, string currentVersion, string executablePath)
        {
            XmlElement app = LoadAppNode(appCode);
            if (app == null) throw new Exception("升级列表中没有软件" + appCode);
            string folder = Path.GetDirectoryName(executablePath);
            string url = app.GetAttribute("File");
            // The file name comes from the URL path, so a URL ending in /RenvaNo.zip is saved as
            // Update\RenvaNo.zip under the executable's folder.
            string target = Path.Combine(Path.Combine(folder, "Update"), Path.GetFileName(new Uri(url).LocalPath));
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            using (WebClient client = new WebClient())
            {
                // An existing file with that name is overwritten.
                client.DownloadFile(url, target);
            }
            string updater = Path.Combine(folder, "XHLUpdate.exe");
            if (!File.Exists(updater)) throw new FileNotFoundException("新版本已下载到Update目录，但找不到升级程序XHLUpdate.exe", updater);
            // The downloaded path is quoted so that a path with spaces reaches the updater as one
            // argument.
            Process.Start(updater, "\"" + target + "\"");
        }

        private static XmlElement LoadAppNode(string appCode)
        {
            XmlDocument doc = new XmlDocument();
            using (WebClient client = new WebClient())
            {
                doc.LoadXml(client.DownloadString(lastUpdateXmlFile));
            }
            foreach (XmlElement app in doc.DocumentElement.GetElementsByTagName("App"))
            {
                // The first App whose Code matches is used; with no match the method returns null.
                if (app.GetAttribute("Code") == appCode) return app;
            }
            return null;
        }
    }
}
