using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VelbeTia.DAO;

namespace VelbeTia
{
    /// <summary>
    /// 功能勾选设置：当前登录用户的各项设置（UserConfig）
    /// </summary>
    public partial class FormUserConfig : Form
    {
        public FormUserConfig()
        {
            InitializeComponent();
        }

        private void FormUserConfig_Load(object sender, EventArgs e)
        {
            // Items must be in the list before SelectedItem is set below, or the saved rule cannot
            // be selected.
            cbFetchCodeRule.Items.AddRange(new object[] { UserConfig.FETCHCODERULE_5RANDOM, UserConfig.FETCHCODERULE_TODAYORDER, UserConfig.FETCHCODERULE_TODAYRANDOM,
                                                          UserConfig.FETCHCODERULE_SHELFRANDOM, UserConfig.FETCHCODERULE_SHELFORDER, UserConfig.FETCHCODERULE_NOFETCHCODE });
            // The blank first entry lets the default express company be left unset.
            cbDefaultExpress.Items.Add("");
            cbDefaultExpress.Items.AddRange(VALVOZOConst.ExpressCompanys);

            //未保存过的项显示启动时的默认值（见FormMain_Load）
            Dictionary<string, UserConfig> dictConfig = UserConfigDAO.SearchUserConfigs(VALVOZOConst.LoginUser.UserID);
            UserConfig cfg;
            // Voice prompt is the only switch that defaults on when never saved. The others
            // default off.
            chkSpeakVoice.Checked = !dictConfig.TryGetValue(UserConfig.CODE_ENTEROUT_SPEAKVOICE, out cfg) || cfg.OnOff == 1;
            chkPrintLabel.Checked = dictConfig.TryGetValue(UserConfig.CODE_ENTER_PRINTLABEL, out cfg) && cfg.OnOff == 1;
            chkOldPackage.Checked = dictConfig.TryGetValue(UserConfig.CODE_OLDPACKAGE_DAYS, out cfg) && cfg.OnOff == 1;
            // Reads cfg from the TryGetValue just above, which is null on a miss, so this line
            // must stay right after the old-package line.
            txtOldPackageDays.Text = cfg != null && !String.IsNullOrEmpty(cfg.ConfigVal) ? cfg.ConfigVal : "31";
            txtMaxFee.Text = dictConfig.TryGetValue(UserConfig.CODE_ENTER_MAXIMUNFEE, out cfg) ? cfg.ConfigVal : "300";
            txtDefaultFee.Text = dictConfig.TryGetValue(UserConfig.CODE_ENTER_DEFAULTFEE, out cfg) ? cfg.ConfigVal : "0";
            cbDefaultExpress.Text = dictConfig.TryGetValue(UserConfig.CODE_ENTER_DEFAULTEXPRESS, out cfg) ? cfg.ConfigVal : "";
            cbFetchCodeRule.SelectedItem = dictConfig.TryGetValue(UserConfig.CODE_FETCHCODE_BUILDRULE, out cfg) ? cfg.ConfigVal : UserConfig.FETCHCODERULE_TODAYRANDOM;
            chkMessageAfterEnter.Checked = dictConfig.TryGetValue(UserConfig.CODE_ENTER_MESSAGEAFTERENTER, out cfg) && cfg.OnOff == 1;
            chkQRCodePaint.Checked = dictConfig.TryGetValue(UserConfig.CODE_PKGQUERY_QRCODEPAINT, out cfg) && cfg.OnOff == 1;
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            if (SaveConfigs())
            {
                MessageBox.Show("设置已保存！重启软件后生效（软件授权→重启）。", "功能勾选设置");
                this.DialogResult = DialogResult.OK;
            }
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 检查数字项后逐项保存，并重新加载VALVOZOConst.DictUserConfig
        /// </summary>
        internal bool SaveConfigs()
        {
            int iDays;
            decimal dFee;
            // All numeric checks run before the first save, so an invalid entry writes nothing.
            if (!int.TryParse(txtOldPackageDays.Text.Trim(), out iDays) || iDays < 1)
                return refuse(txtOldPackageDays, "整理为历史包裹的天数必须是大于0的整数！");
            if (!decimal.TryParse(txtMaxFee.Text.Trim(), out dFee))
                return refuse(txtMaxFee, "金额报警界限必须是数字！");
            if (!decimal.TryParse(txtDefaultFee.Text.Trim(), out dFee))
                return refuse(txtDefaultFee, "默认代收费必须是数字！");

            string sError;
            // Stops at the first failing item. Items already saved stay saved and the cached
            // config is not reloaded.
            if (!saveOne(UserConfig.CODE_ENTEROUT_SPEAKVOICE, chkSpeakVoice.Text, "", chkSpeakVoice.Checked, out sError)
                || !saveOne(UserConfig.CODE_ENTER_PRINTLABEL, chkPrintLabel.Text, "", chkPrintLabel.Checked, out sError)
                || !saveOne(UserConfig.CODE_OLDPACKAGE_DAYS, chkOldPackage.Text, iDays.ToString(), chkOldPackage.Checked, out sError)
                || !saveOne(UserConfig.CODE_ENTER_MAXIMUNFEE, lbMaxFee.Text, txtMaxFee.Text.Trim(), true, out sError)
                || !saveOne(UserConfig.CODE_ENTER_DEFAULTFEE, lbDefaultFee.Text, txtDefaultFee.Text.Trim(), true, out sError)
                || !saveOne(UserConfig.CODE_ENTER_DEFAULTEXPRESS, lbDefaultExpress.Text, cbDefaultExpress.Text.Trim(), true, out sError)
                || !saveOne(UserConfig.CODE_FETCHCODE_BUILDRULE, lbFetchCodeRule.Text, cbFetchCodeRule.Text, true, out sError)
                || !saveOne(UserConfig.CODE_ENTER_MESSAGEAFTERENTER, chkMessageAfterEnter.Text, "", chkMessageAfterEnter.Checked, out sError)
                || !saveOne(UserConfig.CODE_PKGQUERY_QRCODEPAINT, chkQRCodePaint.Text, "", chkQRCodePaint.Checked, out sError))
            {
                MessageBox.Show("保存设置失败：" + sError, "功能勾选设置");
                return false;
            }
            // Reloaded only after every item saved.
            VALVOZOConst.DictUserConfig = UserConfigDAO.SearchUserConfigs(VALVOZOConst.LoginUser.UserID);
            return true;
        }

        /// <summary>
        /// Always returns false, so a check can return it directly.
        /// </summary>
        private bool refuse(Control ctl, string msg)
        {
            MessageBox.Show(msg, "功能勾选设置");
            ctl.Focus();
            return false;
        }

        //已有该项则更新，否则插入
        private bool saveOne(string sCode, string sLabel, string sValue, bool bOn, out string sError)
        {
            // Loading the existing record keeps any fields this form does not set.
            UserConfig cfg = UserConfigDAO.loadUserConfig(VALVOZOConst.LoginUser.UserID, sCode)
                             ?? new UserConfig { UserID = VALVOZOConst.LoginUser.UserID, Code = sCode };
            cfg.Label = sLabel;
            cfg.ConfigVal = sValue;
            cfg.OnOff = bOn ? 1 : 0;
            return UserConfigDAO.Save(cfg, out sError);
        }
    }
}
