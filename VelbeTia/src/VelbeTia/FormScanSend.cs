/*
 * Marks sent packages as collected by scanning their tracking numbers. Enter or Tab in the text
 * box hands the cleaned text to collectExpressNO, which asks SendPackageDAO to change the state
 * and logs each outcome at the top of the list box. On success it also refreshes any open
 * FormSendPKGQuery and clears the box for the next scan. On failure the text stays selected, so
 * the next scan overwrites it.
 */
using System;
using System.Windows.Forms;
using VelbeTia.DAO;

namespace VelbeTia
{
    public partial class FormScanSend : Form
    {
        public FormScanSend()
        {
            InitializeComponent();
        }

        private void FormScanSend_Shown(object sender, EventArgs e)
        {
            this.txtExpressNO.Focus();
        }

        private void txtExpressNO_TextChanged(object sender, EventArgs e)
        {
            //用扫描枪，会出现单号后面带上' 的情况，处理掉
            this.txtExpressNO.Text = this.txtExpressNO.Text.Replace("'", "").Replace(" ", "");
            // Replacing Text resets the caret, so it is moved back to the end, where further
            // scanned characters append.
            this.txtExpressNO.SelectionStart = this.txtExpressNO.Text.Length;
        }

        private void txtExpressNO_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab)
            {
                collectExpressNO();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// 扫到的单号设置为【已揽收】，结果显示在列表最上面
        /// </summary>
        private void collectExpressNO()
        {
            string sExpressNO = this.txtExpressNO.Text.Trim();
            if (sExpressNO.Length == 0) return;

            string sMsg;
            // The target state is found from its display name and handed to the DAO as text.
            string sState = SendPackage.TranslateExpressState("已揽收").ToString();
            int rowEffect = SendPackageDAO.Set2StateByExpressNO(sExpressNO, sState, out sMsg);
            // The form reads the count three ways: negative is an error described by sMsg, zero
            // means no row matched the number, and positive is success.
            if (rowEffect < 0)
            {
                this.listBox1.Items.Insert(0, string.Format("揽收失败-单号{0}:{1}", sExpressNO, sMsg));
            }
            else if (rowEffect == 0)
            {
                this.listBox1.Items.Insert(0, string.Format("揽收失败-单号{0}不存在", sExpressNO));
            }
            else
            {
                this.listBox1.Items.Insert(0, "揽收成功-单号" + sExpressNO);
                this.tsslMessage.Text = string.Format("代寄包裹已揽收！（单号：{0}）", sExpressNO);
                FormSendPKGQuery.RefreshOpened();
                this.txtExpressNO.Clear();
                this.txtExpressNO.Focus();
                return;
            }
            // Only the two failure branches reach here; the entry just logged at index 0 is echoed
            // to the status bar.
            this.tsslMessage.Text = this.listBox1.Items[0].ToString();
            this.txtExpressNO.Focus();
            this.txtExpressNO.SelectAll();
        }
    }
}
