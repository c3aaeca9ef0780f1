/*
 * Writes DataGridView or DataTable contents to UTF-8 CSV files that Excel opens directly. Two
 * static lists, set beforehand through the setter methods, shape every later export: listed
 * columns are dropped, and columns in the text list are written as ="value" so long digit strings
 * keep their form. The grid path asks for a file name in a save dialog, writes the file and
 * reports the row count; the table path writes straight to a given path. Every field passes
 * through ToCSV for quoting.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace RenvaNo.VALVOZOHelper
{
    /// <summary>
    /// 表格导出：写成 Excel 可直接打开的 CSV 文件（UTF-8）
    /// </summary>
    public static class ExcelHelper
    {
        /// <summary>
        /// Columns, matched by name or header text, that are exported as Excel text formulas; the
        /// list applies to all later exports until it is replaced.
        /// </summary>
        private static string[] dotColumnNames = new string[0];
        /// <summary>
        /// Columns, matched by name or header text, that are left out of exports unless the grid
        /// export is asked for all columns.
        /// </summary>
        private static List<string> hiddenColumnList = new List<string>();

        /// <summary>
        /// 设置按文本导出的列（列名或标题），如长物流单号，Excel 不会转成科学计数
        /// </summary>
        public static void setDotColumnName(string[] columnNames)
        {
            dotColumnNames = columnNames ?? new string[0];
        }

        /// <summary>
        /// 设置不导出的列（列名或标题）
        /// </summary>
        public static void setHiddenColumnList(List<string> columns)
        {
            hiddenColumnList = columns ?? new List<string>();
        }

        public static void Export2Excel(DataGridView grid, bool allColumns)
        {
            Export2Excel(grid, "导出数据", false, allColumns);
        }

        public static void Export2Excel(DataGridView grid, string title, bool allColumns)
        {
            Export2Excel(grid, title, false, allColumns);
        }

        /// <summary>
        /// 选择保存文件后导出表格中显示的列
        /// </summary>
        /// <param name="withSerial">第一列加序号</param>
        /// <param name="allColumns">忽略不导出列的设置，导出全部列</param>
        public static void Export2Excel(DataGridView grid, string title, bool withSerial, bool allColumns)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Title = title;
                dialog.Filter = "CSV文件(Excel可打开)|*.csv";
                // The default file name appends the current time as yyyyMMddHHmm to the title.
                dialog.FileName = title + DateTime.Now.ToString("yyyyMMddHHmm") + ".csv";
                if (dialog.ShowDialog() != DialogResult.OK) return;
                ExportGrid2CSVFile(grid, dialog.FileName, withSerial, allColumns);
                MessageBox.Show(string.Format("导出{0}条记录到文件：{1}", grid.Rows.Count, dialog.FileName), title);
            }
        }

        internal static void ExportGrid2CSVFile(DataGridView grid, string path, bool withSerial, bool allColumns)
        {
            // With allColumns every column is taken, hidden ones included; otherwise only visible,
            // unlisted ones are. Ordering by DisplayIndex follows the order the user sees after
            // dragging columns, not the collection order.
            List<DataGridViewColumn> cols = grid.Columns.Cast<DataGridViewColumn>()
                .Where(c => allColumns || (c.Visible && !IsListed(hiddenColumnList, c.Name, c.HeaderText)))
                .OrderBy(c => c.DisplayIndex).ToList();
            List<string> lines = new List<string>();
            List<string> header = cols.Select(c => ToCSV(c.HeaderText, false)).ToList();
            if (withSerial) header.Insert(0, "序号");
            lines.Add(string.Join(",", header.ToArray()));
            foreach (DataGridViewRow row in grid.Rows)
            {
                // The placeholder row for new entries holds no data and is skipped.
                if (row.IsNewRow) continue;
                List<string> fields = cols.Select(c => ToCSV(Convert.ToString(row.Cells[c.Index].FormattedValue),
                    IsListed(dotColumnNames, c.Name, c.HeaderText))).ToList();
                // Serial numbers come from the row index, so they count from 1 in grid order.
                if (withSerial) fields.Insert(0, (row.Index + 1).ToString());
                lines.Add(string.Join(",", fields.ToArray()));
            }
            // UTF8Encoding(true) writes a byte order mark, which lets Excel detect UTF-8 and show
            // Chinese text correctly.
            File.WriteAllLines(path, lines.ToArray(), new UTF8Encoding(true));
        }

        /// <summary>
        /// 把数据表写成CSV文件（列标题为字段名）
        /// </summary>
        public static void ExportTable2CSVFile(DataTable table, string path)
        {
            // Unlike the grid export, the hidden list always applies here, and header cells use
            // column names rather than captions.
            List<DataColumn> cols = table.Columns.Cast<DataColumn>().Where(c => !IsListed(hiddenColumnList, c.ColumnName, c.Caption)).ToList();
            List<string> lines = new List<string>();
            lines.Add(string.Join(",", cols.Select(c => ToCSV(c.ColumnName, false)).ToArray()));
            foreach (DataRow row in table.Rows)
            {
                lines.Add(string.Join(",", cols.Select(c => ToCSV(Convert.ToString(row[c]),
                    IsListed(dotColumnNames, c.ColumnName, c.Caption))).ToArray()));
            }
            File.WriteAllLines(path, lines.ToArray(), new UTF8Encoding(true));
        }

        private static bool IsListed(IEnumerable<string> list, string name, string caption)
        {
            // A column matches if either its internal name or its visible caption is listed.
            return list.Contains(name) || list.Contains(caption);
        }

        /// <summary>
        /// CSV字段：文本列写成 ="值"，含逗号、引号、换行时加引号
        /// </summary>
        private static string ToCSV(string value, bool asText)
        {
            // Example: 0012345678901 in a text column becomes ="0012345678901"; because that
            // contains quotes, the next step turns it into "=""0012345678901""". Empty values stay
            // empty rather than becoming ="".
            if (asText && value.Length > 0) value = "=\"" + value + "\"";
            // Fields holding a comma, quote or line break are wrapped in quotes, with inner quotes
            // doubled; for example, a,b becomes "a,b".
            if (value.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) >= 0) value = "\"" + value.Replace("\"", "\"\"") + "\"";
            return value;
        }
    }
}
