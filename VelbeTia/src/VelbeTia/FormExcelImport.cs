/*
 * Imports receiver records from a CSV file into the local database. ReadCSV splits the UTF-8 text
 * into rows, ImportFile matches the header row against LocalPerson.DictFieldName to find each
 * field's column, and Field pulls and unwraps one cell per field. Each data row is inserted
 * through one shared database command unless its name is empty or its name and phone pair already
 * exists. The local receiver cache is reloaded afterwards whether the import succeeded or not.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using VelbeTia.DAO;
using VelbeTia.DB;

namespace VelbeTia
{
    /// <summary>
    /// 从Excel导入本地收货人：读取“表格导出到Excel”写出的CSV文件（UTF-8，列标题为表格列名）
    /// </summary>
    public partial class FormExcelImport : Form
    {
        public FormExcelImport()
        {
            InitializeComponent();
        }

        private void btBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Title = "选择要导入的文件";
                dialog.Filter = "CSV文件(Excel可打开)|*.csv|所有文件|*.*";
                if (dialog.ShowDialog() == DialogResult.OK)
                    txtFile.Text = dialog.FileName;
            }
        }

        private void btImport_Click(object sender, EventArgs e)
        {
            // DialogResult becomes OK only on success; after a missing file, a missing name column
            // or a database error the dialog stays open.
            if (ImportFile(txtFile.Text.Trim()))
                this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 导入文件中的收货人，收货人和电话都已存在的跳过
        /// </summary>
        internal bool ImportFile(string fileName)
        {
            if (!File.Exists(fileName))
            {
                MessageBox.Show("请先选择要导入的文件！");
                return false;
            }
            List<string[]> rows = ReadCSV(File.ReadAllText(fileName, Encoding.UTF8));
            //列标题对应字段名
            Dictionary<string, int> cols = new Dictionary<string, int>();
            // Each header cell is compared with every display name, and if two header cells match
            // the same field the later column wins. An empty file leaves cols empty, so the check
            // below rejects it.
            for (int i = 0; rows.Count > 0 && i < rows[0].Length; i++)
            {
                foreach (KeyValuePair<string, string> kv in LocalPerson.DictFieldName)
                {
                    if (kv.Value == rows[0][i].Trim())
                        cols[kv.Key] = i;
                }
            }
            if (!cols.ContainsKey(LocalPerson.F_PERSONNAME))
            {
                MessageBox.Show(string.Format("文件中没有“{0}”列，无法导入！", LocalPerson.DictFieldName[LocalPerson.F_PERSONNAME]));
                return false;
            }

            int added = 0, skipped = 0;
            IDbCommand cmd = null;
            try
            {
                cmd = DbAccess.CreateDBCommand();
                // Row 0 is the header, so data starts at 1.
                for (int r = 1; r < rows.Count; r++)
                {
                    LocalPersonDAO person = new LocalPersonDAO();
                    person.PersonName = Field(rows[r], cols, LocalPerson.F_PERSONNAME);
                    person.PYinCode = Field(rows[r], cols, LocalPerson.F_PINYINCODE);
                    person.Phone = Field(rows[r], cols, LocalPerson.F_PHONE);
                    person.QQ = Field(rows[r], cols, LocalPerson.F_QQ);
                    person.Wang = Field(rows[r], cols, LocalPerson.F_WANG);
                    person.Company = Field(rows[r], cols, LocalPerson.F_COMPANY);
                    person.Address = Field(rows[r], cols, LocalPerson.F_ADDRESS);
                    person.Remark = Field(rows[r], cols, LocalPerson.F_REMARK);
                    if (person.PersonName == "" || LocalPersonDAO.PersonNameAndPhoneExist(person.PersonName, person.Phone, cmd))
                    {
                        skipped++;
                        continue;
                    }
                    // added sums the counts returned by InsertWithCommand rather than counting
                    // rows.
                    added += person.InsertWithCommand(cmd);
                }
                MessageBox.Show(string.Format("导入结束：新增{0}条，跳过{1}条（已存在或收货人为空）。", added, skipped), "导入");
                return true;
            }
            catch (Exception ex)
            {
                // Rows inserted before the failure stay in the database, and the message reports
                // how many there were.
                MessageBox.Show(string.Format("导入出错（已新增{0}条）：{1}", added, ex.Message));
                return false;
            }
            finally
            {
                if (cmd != null)
                {
                    if (cmd.Connection != null)
                        cmd.Connection.Close();
                    cmd.Dispose();
                }
                // Runs on success and on failure, so the cache picks up rows inserted before any
                // error.
                LocalPersonCache.getInstance().reloadCache();
            }
        }

        /// <summary>
        /// 取一行中某字段的值，文本列 ="值" 去掉外壳
        /// </summary>
        private static string Field(string[] row, Dictionary<string, int> cols, string fieldName)
        {
            int i;
            // A field with no matching header, or a row shorter than the header, yields an empty
            // string.
            if (!cols.TryGetValue(fieldName, out i) || i >= row.Length)
                return "";
            string value = row[i].Trim();
            // ReadCSV has already removed CSV quoting, so the wrapper survives only when written
            // escaped. For example, "=""0123""" arrives as ="0123" (length 7) and Substring(2, 4)
            // gives 0123, while ="" (length 3) gives an empty string.
            if (value.Length >= 3 && value.StartsWith("=\"") && value.EndsWith("\""))
                value = value.Substring(2, value.Length - 3);
            return value;
        }

        /// <summary>
        /// 按CSV规则（逗号分隔，引号内可含逗号、换行，两个引号为一个引号）拆分行和字段，空行略过
        /// </summary>
        private static List<string[]> ReadCSV(string text)
        {
            List<string[]> rows = new List<string[]>();
            List<string> fields = new List<string>();
            StringBuilder sb = new StringBuilder();
            bool quoted = false;
            // Single-pass state machine: quoted tracks whether the cursor is inside quotes, sb
            // holds the current field and fields holds the current row.
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (quoted)
                {
                    if (c != '"')
                        sb.Append(c);
                    else if (i + 1 < text.Length && text[i + 1] == '"')
                        sb.Append(text[++i]);
                    else
                        quoted = false;
                }
                else if (c == '"')
                    quoted = true;
                else if (c == ',')
                {
                    fields.Add(sb.ToString());
                    sb.Length = 0;
                }
                else if (c == '\n')
                {
                    // Blank lines are skipped, but a line of only commas such as ",," still yields
                    // a row of three empty fields, and a trailing comma in a,b, adds an empty last
                    // field.
                    if (fields.Count > 0 || sb.Length > 0)
                    {
                        fields.Add(sb.ToString());
                        rows.Add(fields.ToArray());
                    }
                    fields.Clear();
                    sb.Length = 0;
                }
                else if (c != '\r')
                    sb.Append(c);
            }
            // Flushes the last row when the text does not end in a newline.
            if (fields.Count > 0 || sb.Length > 0)
            {
                fields.Add(sb.ToString());
                rows.Add(fields.ToArray());
            }
            return rows;
        }
    }
}
