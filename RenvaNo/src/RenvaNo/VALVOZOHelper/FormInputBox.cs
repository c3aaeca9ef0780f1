/*
 * Modal single-line input dialog opened through two static helpers that share one Show method. The
 * plain helper shows the typed text, and the password helper masks it with the system password
 * character. Both return the entered text on OK, and null when the dialog is cancelled or closed.
 */
using System;
using System.Windows.Forms;

namespace RenvaNo.VALVOZOHelper
{
    /// <summary>
    /// 单行输入对话框
    /// </summary>
    public partial class FormInputBox : Form
    {
        public FormInputBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 显示输入框，确定返回输入内容，取消返回null
        /// </summary>
        public static string ShowInputBox(string title, string prompt, string defaultValue)
        {
            return Show(title, prompt, defaultValue, false);
        }

        /// <summary>
        /// 显示密码输入框
        /// </summary>
        public static string ShowInputBoxPwd(string title, string prompt, string defaultValue)
        {
            return Show(title, prompt, defaultValue, true);
        }

        private static string Show(string title, string prompt, string defaultValue, bool password)
        {
            using (FormInputBox form = new FormInputBox())
            {
                form.Text = title;
                form.lbPrompt.Text = prompt;
                form.txtInput.Text = defaultValue;
                form.txtInput.UseSystemPasswordChar = password;
                // Null marks a cancel, so callers can tell it apart from an empty entry confirmed
                // with OK.
                return form.ShowDialog() == DialogResult.OK ? form.txtInput.Text : null;
            }
        }
    }
}
