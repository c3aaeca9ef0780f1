/*
 * Drives forms from tests: reflection reaches private handlers and fields, and Answering closes
 * the modal windows that an action opens while recording what they showed. A WinForms timer ticks
 * on the UI thread, and a modal dialog's message loop keeps pumping those ticks, so the timer can
 * close the dialog and the action call can return. RightClick does a mouse press on a grid row,
 * then runs the menu's opening handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace VelbeTia.Tests
{
    /// <summary>
    /// 界面测试助手：调用窗体的私有成员；在动作执行期间自动应答弹出的消息框、对话框，并记下其内容
    /// </summary>
    static class TestUi
    {
        /// <summary>
        /// Includes non-public and static members, because the handlers and controls are private
        /// fields and methods of the forms.
        /// </summary>
        private const BindingFlags ALL = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static object Call(object target, string method, params object[] args)
        {
            try
            {
                return target.GetType().GetMethod(method, ALL).Invoke(target, args);
            }
            catch (TargetInvocationException ex)
            {
                // Rethrows the handler's own exception, so an assertion or error inside it reaches
                // xUnit as itself rather than wrapped. A misspelt method name fails earlier with a
                // null reference, since GetMethod returns null.
                throw ex.InnerException;
            }
        }

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, ALL).GetValue(target);
        }

        /// <summary>
        /// 在表格的一行上按下鼠标右键，再打开窗体的表格右键菜单
        /// </summary>
        public static void RightClick(Form form, DataGridView grid, DataGridViewRow row)
        {
            // Aims three pixels inside the first visible cell of the row, so the press lands on
            // that row and not on a border.
            System.Drawing.Rectangle cell = grid.GetCellDisplayRectangle(grid.Columns.Cast<DataGridViewColumn>().First(c => c.Visible).Index, row.Index, false);
            Call(grid, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, cell.X + 3, cell.Y + 3, 0));
            Call(form, "contextMenuStripGrid_Opening", null, new System.ComponentModel.CancelEventArgs());
        }

        /// <summary>
        /// 最近一次 Answering 关闭的窗口
        /// </summary>
        public static List<Form> Answered = new List<Form>();

        /// <summary>
        /// 执行动作，其间弹出的模态窗口一律以 result 关闭（输入框先填入 input）；返回各消息框的文字（非消息框为其标题）
        /// </summary>
        public static List<string> Answering(DialogResult result, Action action, string input = null)
        {
            List<string> texts = new List<string>();
            Answered = new List<Form>();
            // The timer is disposed once the action returns, so it never closes windows opened
            // after this call. Answered is replaced first, so it only shows this call's windows.
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // The list is copied first because setting DialogResult closes the form and
                    // changes Application.OpenForms during the loop.
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        if (input != null && form is RenvaNo.VALVOZOHelper.FormInputBox) Get<TextBox>(form, "txtInput").Text = input;
                        // Message boxes keep their text in a private msgbox_text field. Other
                        // dialogs have no such field and report their title instead.
                        FieldInfo text = form.GetType().GetField("msgbox_text", ALL);
                        texts.Add(text != null ? (string)text.GetValue(form) : form.Text);
                        Answered.Add(form);
                        // Setting DialogResult on a modal form closes it and ends its ShowDialog
                        // with this result.
                        form.DialogResult = result;
                    }
                };
                timer.Start();
                action();
            }
            return texts;
        }
    }
}
