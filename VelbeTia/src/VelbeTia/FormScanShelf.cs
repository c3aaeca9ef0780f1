/*
 * Binds received packages to shelves from scanner input. Enter or Tab submits the text box to
 * bindScanCode, which first tries the text as a shelf code and otherwise treats it as a tracking
 * number. A recognised shelf code becomes the current shelf in sCurrentShelf. Every later package
 * number is written to that shelf until another shelf code is scanned. Results are logged
 * newest-first in the list box.
 */
using System;
using System.Windows.Forms;
using VelbeTia.DAO;

namespace VelbeTia
{
    /// <summary>
    /// 代收包裹货架扫码绑定：先扫货架编码，再扫包裹单号
    /// </summary>
    public partial class FormScanShelf : Form
    {
        /// <summary>
        /// 当前货架名（未扫货架编码时为空）
        /// </summary>
        private string sCurrentShelf = null;

        public FormScanShelf()
        {
            InitializeComponent();
        }

        private void FormScanShelf_Shown(object sender, EventArgs e)
        {
            this.txtExpressNO.Focus();
        }

        private void txtExpressNO_TextChanged(object sender, EventArgs e)
        {
            //用扫描枪，会出现单号后面带上' 的情况，处理掉
            this.txtExpressNO.Text = this.txtExpressNO.Text.Replace("'", "").Replace(" ", "");
            // Replacing Text resets the caret, so it is put back at the end.
            this.txtExpressNO.SelectionStart = this.txtExpressNO.Text.Length;
        }

        private void txtExpressNO_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab)
            {
                bindScanCode();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// 扫到货架编码则切换货架，否则把单号绑定到当前货架
        /// </summary>
        private void bindScanCode()
        {
            string sCode = this.txtExpressNO.Text.Trim();
            if (sCode.Length == 0)
                return;
            // Shelf lookup takes priority: any text that resolves to a shelf name switches the
            // current shelf instead of being bound as a package.
            string sShelf = ShelfCache.getInstance().LoadShelfNameByCodeNullable(sCode);
            if (sShelf != null)
            {
                this.sCurrentShelf = sShelf;
                this.lbShelf.Text = "当前货架：" + sShelf;
                this.listBox1.Items.Insert(0, string.Format("切换货架-{0}（编码{1}）", sShelf, sCode));
            }
            else if (this.sCurrentShelf == null)
            {
                // With no shelf chosen yet, an unknown code is reported in a dialog instead of the
                // list.
                MessageBox.Show(this, string.Format("货架编码【{0}】不存在，请先扫描货架编码！", sCode), "提示");
            }
            else
            {
                // The package is looked up for the logged-in user before updating, so an unknown
                // number is reported apart from a failed update.
                Package package = PackageDAO.SelectByExpressNO(sCode, VALVOZOConst.LoginUser);
                if (package == null)
                {
                    this.listBox1.Items.Insert(0, string.Format("绑定失败-单号{0}不存在", sCode));
                }
                else if (PackageDAO.UpdateShelfByExpressNO(sCode, this.sCurrentShelf) > 0)
                {
                    // After a successful update the phone is mapped to the shelf in
                    // PersonShelfCache, and the shared MsgPackageNeedRefresh flag is raised.
                    PersonShelfCache.getInstance().insertDict(package.Phone, this.sCurrentShelf);
                    this.listBox1.Items.Insert(0, string.Format("绑定成功-单号{0}→货架{1}", sCode, this.sCurrentShelf));
                    VALVOZOConst.MsgPackageNeedRefresh = true;
                }
                else
                {
                    this.listBox1.Items.Insert(0, "绑定失败 系统错误,单号-" + sCode);
                }
            }
            // Unlike FormScanSend, the box is cleared after every outcome, failures included.
            this.txtExpressNO.Clear();
            this.txtExpressNO.Focus();
        }
    }
}
