/*
 * Blank form whose constructor only builds the designer layout.
 */
using System.Windows.Forms;

namespace VelbeTia
{
    /// <summary>
    /// 测试功能（仅调试版菜单可见）
    /// </summary>
    public partial class FormFunTest : Form
    {
        public FormFunTest()
        {
            InitializeComponent();
        }
    }
}
