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
        private const BindingFlags ALL = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static object Call(object target, string method, params object[] args)
        {
            try
            {
                return target.GetType().GetMethod(method, ALL).Invoke(target, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, ALL).GetValue(target);
        }

        /// <summary>
        /// 执行动作，其间弹出的模态窗口一律以 result 关闭；返回各消息框的文字（非消息框为其标题）
        /// </summary>
        public static List<string> Answering(DialogResult result, Action action)
        {
            List<string> texts = new List<string>();
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        FieldInfo text = form.GetType().GetField("msgbox_text", ALL);
                        texts.Add(text != null ? (string)text.GetValue(form) : form.Text);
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
