/*
 * Shows a checklist dialog of a grid's visible columns, plus a serial pseudo-column when
 * requested, pre-checked from the choices saved under a settings key. On OK it collects the names
 * of the unchecked columns, saves them comma-joined to the XML config file and returns them.
 * Cancel returns null and saves nothing. Each item stores the column name but displays the header
 * text.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace RenvaNo.VALVOZOHelper
{
    /// <summary>
    /// 勾选表格列（如选择要导出的列），未勾选的列按设置键记在本地配置文件中
    /// </summary>
    public partial class FormChooseCols : Form
    {
        /// <summary>
        /// 序号伪列
        /// </summary>
        private const string SERIAL_COLUMN = "$序列";

        public FormChooseCols()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 列出表格中显示的列供勾选，确定返回未勾选的列名，取消返回null
        /// </summary>
        /// <param name="noSerial">为false时另列出序号伪列“$序列”</param>
        public static List<string> ChooseColumnNOChecks(string settingsKey, DataGridView grid, bool noSerial, string title)
        {
            IniXmlHelper ini = new IniXmlHelper(VelbeTia.VALVOZOConst.ConfigINIXMLFile);
            // The saved value is a comma-separated list of unchecked names; an empty value splits
            // into one empty string, so every column starts checked.
            List<string> lastNoChecks = ini.IniReadValue("ChooseCols", settingsKey, "").Split(',').ToList();
            using (FormChooseCols form = new FormChooseCols())
            {
                form.Text = title;
                if (!noSerial) form.clbColumns.Items.Add(new ColumnItem(SERIAL_COLUMN, "序号"), !lastNoChecks.Contains(SERIAL_COLUMN));
                // Only visible columns are listed, in display order, so the list matches what the
                // user sees.
                foreach (DataGridViewColumn col in grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex))
                {
                    form.clbColumns.Items.Add(new ColumnItem(col.Name, col.HeaderText), !lastNoChecks.Contains(col.Name));
                }
                if (form.ShowDialog() != DialogResult.OK) return null;
                List<string> noChecks = new List<string>();
                for (int i = 0; i < form.clbColumns.Items.Count; i++)
                {
                    // Names, not captions, are returned and stored, so changing a header's text
                    // does not lose the saved choice.
                    if (!form.clbColumns.GetItemChecked(i)) noChecks.Add(((ColumnItem)form.clbColumns.Items[i]).Name);
                }
                ini.IniWrite("ChooseCols", settingsKey, string.Join(",", noChecks.ToArray()));
                return noChecks;
            }
        }

        private void ckAll_CheckedChanged(object sender, System.EventArgs e)
        {
            // Toggling 全选 sets every item to the same state and overrides individual ticks.
            for (int i = 0; i < clbColumns.Items.Count; i++) clbColumns.SetItemChecked(i, ckAll.Checked);
        }

        /// <summary>
        /// A list entry that pairs the name to return with the caption to show, since
        /// CheckedListBox displays each item's ToString().
        /// </summary>
        private class ColumnItem
        {
            public string Name;
            private readonly string caption;
            public ColumnItem(string name, string caption)
            {
                Name = name;
                this.caption = caption;
            }
            public override string ToString()
            {
                return caption;
            }
        }
    }
}
