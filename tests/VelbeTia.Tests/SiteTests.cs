/*
 * Checks the update check and the single-message send against the member site that
 * VALVOZOConst.WebSite points to. The outbox file named by an environment variable records
 * messages sent, so the number of lines in it before and after shows whether anything went out.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using RenvaNo.VALVOZOHelper;
using VelbeTia.DAO;
using Xunit;

namespace VelbeTia.Tests
{
    /// <summary>
    /// 会员网站（由 scripts/test.sh 所起的替身 stubs/CloudSite 经 http_proxy 应答）：升级检测、单条到件短信
    /// </summary>
    public class SiteTests
    {
        private const string SITE = "www.parcelnotify.example";

        [Fact]
        public void CheckNewVersion_TrueOnlyWhenListNamesNewerVersion()
        {
            VALVOZOConst.WebSite = SITE;
            // Reads the product version of the built assembly, so the second check holds whatever
            // version the build carries.
            string built = FileVersionInfo.GetVersionInfo(typeof(VALVOZOConst).Assembly.Location).ProductVersion;
            Assert.True(UpdateHelper.CheckNewVersion("VelbeTia", "0.9.8", VALVOZOConst.UpdateXMLFile));
            Assert.False(UpdateHelper.CheckNewVersion("VelbeTia", built, VALVOZOConst.UpdateXMLFile));
            Assert.False(UpdateHelper.CheckNewVersion("VelbeTia", "1.2.0", VALVOZOConst.UpdateXMLFile));
        }

        [Fact]
        public void SendSMSOnlyOne_NonMobileRefusedAndNothingSent()
        {
            TestDb.Reset();
            VALVOZOConst.WebSite = SITE;
            Package pkg = TestDb.Enter("YT9800012346", "057188886666");
            string msg;
            int before = OutboxLines().Length;
            Assert.False(SendSMS.SendSMSOnlyOne(pkg.ExpressNO, pkg.Phone, pkg.FetchCode, out msg));
            Assert.Equal("手机格式无效！", msg);
            // The refusal must come before any send, so the outbox line count is unchanged.
            Assert.Equal(before, OutboxLines().Length);
        }

        private static string[] OutboxLines()
        {
            string outbox = Environment.GetEnvironmentVariable("VELBETIA_SITE_OUTBOX");
            // A missing outbox counts as zero lines, so the before and after counts still compare.
            return File.Exists(outbox) ? File.ReadAllLines(outbox) : new string[0];
        }
    }
}
