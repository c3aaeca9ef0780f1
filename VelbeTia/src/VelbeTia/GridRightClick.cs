using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace VelbeTia
{
    /// <summary>
    /// 表格右键菜单作用于右击前选中的各行：Mono 的表格右击会改为只选中被点的那一行（Windows 保留原来的选中），
    /// 右击已选中的行时记下选中的各行，右键菜单打开时恢复
    /// </summary>
    static class GridRightClick
    {
        /// <summary>
        /// Shared by every grid. When non-null it is never empty, since the clicked row was among
        /// the selected rows.
        /// </summary>
        private static List<DataGridViewRow> lstRightClickRows = null;

        /// <summary>
        /// 窗体构造时调用：表格上按下鼠标右键时记下选中的各行
        /// </summary>
        public static void KeepSelection(DataGridView grid)
        {
            grid.MouseDown += (sender, e) =>
            {
                // Cleared on every press so a selection from an earlier click is never restored.
                lstRightClickRows = null;
                int iRow = grid.HitTest(e.X, e.Y).RowIndex;
                // A right-click on an unselected row keeps the Mono behaviour of selecting only
                // that row.
                if (e.Button == MouseButtons.Right && iRow >= 0 && grid.Rows[iRow].Selected)
                    lstRightClickRows = grid.SelectedRows.Cast<DataGridViewRow>().ToList();
            };
        }

        /// <summary>
        /// 右键菜单打开时（Opening 的开头）调用：恢复右击前选中的各行
        /// </summary>
        public static void Reselect(DataGridView grid)
        {
            // The owner check keeps one grid's rows from being restored on another grid.
            if (lstRightClickRows != null && lstRightClickRows[0].DataGridView == grid)
            {
                foreach (DataGridViewRow row in lstRightClickRows) row.Selected = true;
            }
            // Cleared so the saved rows are restored at most once.
            lstRightClickRows = null;
        }
    }
}
