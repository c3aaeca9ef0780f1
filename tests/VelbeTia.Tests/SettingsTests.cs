/*
 * Checks the user settings form and the QR code window. Open runs the settings form's load handler
 * so the controls show stored values, and Save presses the save button and collects the message
 * box texts. The round-trip test edits controls, saves, and checks the stored rows per user ID and
 * the in-memory copies in VALVOZOConst. It then reopens the form to show that the saved values
 * come back and that a second save updates rather than adds rows. The theory shows that a bad
 * number field blocks the whole save. The QR test checks the drawn image by the share of dark
 * pixels.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VelbeTia.DAO;
using Xunit;

namespace VelbeTia.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// Returns every message box text shown during the save; the first one is either the
        /// success note or a validation error.
        /// </summary>
        private static List<string> Save(FormUserConfig form)
        {
            return TestUi.Answering(DialogResult.OK, () => TestUi.Call(form, "btSave_Click", null, EventArgs.Empty));
        }

        /// <summary>
        /// The load handler is private and is not run by construction alone, so it is invoked here
        /// to fill the controls from stored settings.
        /// </summary>
        private static FormUserConfig Open()
        {
            FormUserConfig form = new FormUserConfig();
            TestUi.Call(form, "FormUserConfig_Load", null, EventArgs.Empty);
            return form;
        }

        [Fact]
        public void UserConfigFormSavesEverySettingAndShowsItAgain()
        {
            TestDb.Reset();
            FormUserConfig form = Open();
            // With no stored rows after Reset, these are the defaults the form shows.
            Assert.True(form.chkSpeakVoice.Checked);
            Assert.Equal(UserConfig.FETCHCODERULE_TODAYRANDOM, form.cbFetchCodeRule.Text);
            form.chkSpeakVoice.Checked = false;
            form.chkOldPackage.Checked = true;
            form.txtOldPackageDays.Text = "15";
            form.txtDefaultFee.Text = "1.5";
            form.cbDefaultExpress.Text = "中通快递";
            form.cbFetchCodeRule.SelectedItem = UserConfig.FETCHCODERULE_SHELFORDER;
            form.chkQRCodePaint.Checked = true;
            // The success message mentions that a restart is needed.
            Assert.Contains("重启", Save(form)[0]);

            Dictionary<string, UserConfig> dict = UserConfigDAO.SearchUserConfigs(1);
            // Nine rows are stored for user 1 after one save. Reopening and saving again below
            // must keep the count at nine.
            Assert.Equal(9, dict.Count);
            Assert.Equal(0, dict[UserConfig.CODE_ENTEROUT_SPEAKVOICE].OnOff);
            Assert.Equal("15", dict["CODE_OLDPACKAGE_DAYS"].ConfigVal);
            Assert.Equal(1, dict["CODE_OLDPACKAGE_DAYS"].OnOff);
            Assert.Equal("1.5", dict[UserConfig.CODE_ENTER_DEFAULTFEE].ConfigVal);
            Assert.Equal("中通快递", dict[UserConfig.CODE_ENTER_DEFAULTEXPRESS].ConfigVal);
            Assert.Equal(UserConfig.FETCHCODERULE_SHELFORDER, dict[UserConfig.CODE_FETCHCODE_BUILDRULE].ConfigVal);
            Assert.Equal("默认代收费", dict[UserConfig.CODE_ENTER_DEFAULTFEE].Label);
            // Saving also updates the in-memory copies in VALVOZOConst, not only the table.
            Assert.True(VALVOZOConst.IsQRCodeNeeded);
            Assert.Equal("1.5", VALVOZOConst.DictUserConfig[UserConfig.CODE_ENTER_DEFAULTFEE].ConfigVal);

            //再次打开显示已保存的值，再保存是更新而不是重复插入
            form = Open();
            Assert.False(form.chkSpeakVoice.Checked);
            Assert.Equal("15", form.txtOldPackageDays.Text);
            Assert.Equal(UserConfig.FETCHCODERULE_SHELFORDER, form.cbFetchCodeRule.Text);
            form.txtDefaultFee.Text = "2";
            Save(form);
            dict = UserConfigDAO.SearchUserConfigs(1);
            Assert.Equal(9, dict.Count);
            Assert.Equal("2", dict[UserConfig.CODE_ENTER_DEFAULTFEE].ConfigVal);
            // Settings are stored per user ID, so user 2 has none.
            Assert.Empty(UserConfigDAO.SearchUserConfigs(2));
        }

        [Theory]
        [InlineData("txtMaxFee", "abc", "金额报警界限必须是数字！")]
        [InlineData("txtDefaultFee", "", "默认代收费必须是数字！")]
        [InlineData("txtOldPackageDays", "0", "整理为历史包裹的天数必须是大于0的整数！")]
        public void UserConfigFormRefusesANumberFieldThatIsNotANumber(string field, string text, string message)
        {
            TestDb.Reset();
            FormUserConfig form = Open();
            TestUi.Get<TextBox>(form, field).Text = text;
            Assert.Equal(new List<string> { message }, Save(form));
            // Validation runs before any write, so nothing at all is stored for user 1 after the
            // refused save.
            Assert.Empty(UserConfigDAO.SearchUserConfigs(1));
        }

        [Fact]
        public void QRCodeWindowDrawsTheUrlAsACode()
        {
            string url = "http://www.example.com/product/velbetia/chabaoguo.aspx?flag=abc123";
            FormQRCode form = new FormQRCode { QRCodeValue = url, QRTitle = "ixdanor-扫码查包裹" };
            TestUi.Call(form, "FormQRCode_Load", null, EventArgs.Empty);
            Assert.Equal("ixdanor-扫码查包裹", form.Text);
            Assert.Equal(url, form.lbUrl.Text);

            Bitmap img = (Bitmap)form.pictureBox1.Image;
            int dark = 0;
            // Sampling every second pixel in both directions makes each sample stand for four
            // pixels. On a 100 by 100 image there are 2,500 samples, and 1,000 dark ones give
            // 4,000 out of 10,000, a share of 0.4.
            for (int x = 0; x < img.Width; x += 2)
                for (int y = 0; y < img.Height; y += 2)
                    if (img.GetPixel(x, y).GetBrightness() < 0.5) dark++;
            double share = dark * 4.0 / (img.Width * img.Height);
            // The bounds accept a drawn code but reject a blank or fully dark picture.
            Assert.InRange(share, 0.2, 0.6);
        }
    }
}
