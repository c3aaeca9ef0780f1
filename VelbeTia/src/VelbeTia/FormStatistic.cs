/*
 * Builds a plain-text report of parcel counts and collection-fee totals for the logged-in user's
 * company over a date range. The start-report handler reads the two date pickers and radio
 * buttons, builds one SQL query over both the Package and OldPackage tables, runs it through
 * DbAccess, and writes fixed-width rows into the text box. Each quick-range button sets both
 * pickers and then calls that same handler. When the form is shown, it runs the report from
 * PreDate if a caller set one, and otherwise uses today.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using VelbeTia.DB;

namespace VelbeTia
{
    public partial class FormStatistic : Form
    {
        /// <summary>
        /// When set before the form is shown, this must hold a boxed DateTime because of the cast
        /// in the Shown handler; it sets only the start picker, and the end picker keeps its
        /// current value.
        /// </summary>
        internal Object PreDate = null;


        public FormStatistic()
        {
            InitializeComponent();
        }

        private void btReStatictic_Click(object sender, EventArgs e)
        {
            string sDateField = "EnterDate";
            string lblName = "入仓日期";
            if (radioButton2.Checked)
            {
                sDateField = "SignTime";
                lblName = "签收日期";
            }
            string sDate1 = dateTimePicker1.Value.ToString("yyyy-MM-dd");
            string sDate2 = dateTimePicker2.Value.ToString("yyyy-MM-dd");
            // These are padding targets in display cells; their total, 85, is also the length of
            // each divider line.
            int itemWidth = 30, countWidth = 30, amountWidth = 25;

            string titleItem = "项目";
            string titleSum = "件数";
            string titleAmount = "代收费";
            string fieldName = "";

            // Both bounds are strict comparisons against yyyy-MM-dd strings, and the same
            // condition is reused for both tables.
            string sCompanyWhere = string.Format(" CompanyID={0} and {1}>'{2}' and {3}<'{4}' ", VALVOZOConst.LoginUser.CompanyID, sDateField, sDate1, sDateField, sDate2);
            // With no GROUP BY, each SELECT returns exactly one aggregate row, so this query
            // yields two rows (current and history) even when nothing matches.
            string sSQLTemplete_ALL = string.Format("SELECT '小计[当前]',Count(*) as quantity,sum(cast(FeeSum as decimal(10,2))) as Amount FROM Package where {0} union ", sCompanyWhere)
                                                + string.Format("SELECT '小计[历史]',Count(*) as quantity,sum(cast(FeeSum as decimal(10,2))) as Amount FROM OldPackage where {0} ", sCompanyWhere); ;

            // {0} is the grouping column and {1} the condition; the inner UNION drops rows
            // identical in Item, ExpressNO and Amount across both tables, so such a parcel counts
            // once.
            string sSQLTemplete = "SELECT a.Item,Count(*) as quantity,sum(Amount) as totalAmount FROM (select {0} as Item,ExpressNO,cast(FeeSum as decimal(10,2)) as Amount from Package where {1} union select {0} as Item,ExpressNO,cast(FeeSum as decimal(10,2)) as Amount from OldPackage where {1}) a  Group by a.Item order by quantity desc";

            fieldName = "ExpressCompany";
            string sSQLExpress = string.Format(sSQLTemplete, fieldName, sCompanyWhere);

            fieldName = "UserID";
            string sSQLUserID = string.Format(sSQLTemplete, fieldName, sCompanyWhere);

            fieldName = "Shelf";
            string sSQLShelf = string.Format(sSQLTemplete, fieldName, sCompanyWhere);

            fieldName = "Operator";
            string sSQLOperator = string.Format(sSQLTemplete, fieldName, sCompanyWhere);

            string tmpItem = string.Empty;
            string tmpSum = string.Empty;
            string tmpAmount = string.Empty;
            string groupDispName = "";
            string groupDispSQl = null;
            // If none of the four grouping buttons is checked, which covers rdoNoGroup, the else
            // branch uses the ungrouped query.
            if (rdoOperator.Checked)
            {
                groupDispName = "入库员";
                groupDispSQl = sSQLOperator;
            }
            else if (rdoSite.Checked)
            {
                groupDispName = "站点";
                groupDispSQl = sSQLUserID;
            }
            else if (rdoShelf.Checked)
            {
                groupDispName = "货架";
                groupDispSQl = sSQLShelf;
            }
            else if (rdoExpress.Checked)
            {
                groupDispName = "物流公司";
                groupDispSQl = sSQLExpress;
            }
            else {
                groupDispName = "不分组";
                groupDispSQl = sSQLTemplete_ALL;
            }

            DataTable data = DbAccess.ExecuteSQLForQueryNoTrans(groupDispSQl).Tables[0];

            //Header
            titleItem = groupDispName == "不分组" ? "【总计】" : string.Format("【{0}】", groupDispName);
            // For these titles every character is double-width, so subtracting Length matches the
            // row rule; for example, "件数" pads to 28 characters, which is 4 + 26 = 30 cells.
            titleItem = FormatStr(titleItem, itemWidth - titleItem.Length);
            titleSum = FormatStr(titleSum, countWidth - titleSum.Length);
            titleAmount = FormatStr(titleAmount, amountWidth - titleAmount.Length);

            txtShowText.Text = string.Format("----------{0}从【{1}到{2}】-代收统计---------",
                lblName,
                dateTimePicker1.Value.ToString("yyyy-MM-dd零点"),
                dateTimePicker2.Value.ToString("yyyy-MM-dd零点"));
            txtShowText.Text += Environment.NewLine + titleItem + titleSum + titleAmount;

            //下划线
            txtShowText.Text += Environment.NewLine + RepeatStr("-", (itemWidth + countWidth + amountWidth)); ;
            // Only a grouped query can reach this branch, because the ungrouped one always returns
            // two rows; the branch returns before printing a total.
            if (data.Rows.Count == 0)
            {
                tmpItem = FormatStr(" 没有记录，该日期段尚未收单!", itemWidth);
                txtShowText.Text += Environment.NewLine + tmpItem;
                txtShowText.Text += Environment.NewLine + RepeatStr("-", (itemWidth + countWidth + amountWidth));
                return;
            }

            int iSum = 0;
            decimal fAmount = 0m;
            for (int i = 0; i < data.Rows.Count; i++)
            {
                // A NULL group value converts to an empty string and is shown as "未标记".
                tmpItem = data.Rows[i][0].ToString();
                if (string.IsNullOrEmpty(tmpItem)) tmpItem = "未标记";

                // Characters above 255 are counted as two cells; for example, "物流公司" becomes
                // PadRight(26), so 4 wide characters plus 22 spaces fill 30 cells.
                tmpItem = FormatStr(tmpItem, itemWidth - tmpItem.Count(c => c > 255)); //汉字占两格宽

                tmpSum = data.Rows[i][1].ToString();
                tmpSum = FormatStr(tmpSum, countWidth - tmpSum.Count(c => c > 255));
                if (tmpSum.Trim().Length == 0) tmpSum = "0";
                iSum += int.Parse(tmpSum.Trim());

                tmpAmount = data.Rows[i][2].ToString();
                tmpAmount = FormatStr(tmpAmount, amountWidth - tmpAmount.Count(c => c > 255));
                // SUM over no rows is NULL, which prints empty, so it is replaced with "0" before
                // parsing; the check comes after padding, so Trim is needed.
                if (tmpAmount.Trim().Length == 0) tmpAmount = "0";
                fAmount += decimal.Parse(tmpAmount.Trim());

                txtShowText.Text += Environment.NewLine + tmpItem + tmpSum + tmpAmount;

            }
            //summary
            txtShowText.Text += Environment.NewLine + RepeatStr("-", (itemWidth + countWidth + amountWidth));
            tmpItem = "合计";
            tmpItem = FormatStr(tmpItem, itemWidth - tmpItem.Count(c => c > 255));
            tmpSum = iSum.ToString();
            tmpSum = FormatStr(tmpSum, countWidth - tmpSum.Count(c => c > 255));
            tmpAmount = fAmount.ToString();
            tmpAmount = FormatStr(tmpAmount, amountWidth - tmpAmount.Count(c => c > 255));
            txtShowText.Text += Environment.NewLine + tmpItem + tmpSum + tmpAmount;
        }

        /// <summary>
        /// A zero count gives an empty string, and a negative count throws while the array is being
        /// allocated.
        /// </summary>
        private String RepeatStr(String str, int repeatcount)
        {
            String[] strs = new String[repeatcount];
            for (int i = 0; i < strs.Length; i++)
            {
                strs[i] = str;
            }
            return string.Join("", strs);
        }

        /// <summary>
        /// A width shorter than the string leaves it unchanged and pushes the next columns right; a
        /// negative width, as from an item with more than 30 wide characters, throws.
        /// </summary>
        private string FormatStr(string vStr, int nColwidth, bool isPadRight = true)
        {
            if (isPadRight)
                return vStr.PadRight(nColwidth);
            else
                return vStr.PadLeft(nColwidth);
        }
        private void FormStatistic_Shown(object sender, EventArgs e)
        {
            if (PreDate != null)
            {
                dateTimePicker1.Value = (DateTime)PreDate;
                btReStatictic_Click(null, null);
            }
            else
            {
                btToday_Click(null, null);
            }
        }

        private void btToday_Click(object sender, EventArgs e)
        {
            // Only the date part is used, so this covers today up to tomorrow's date string.
            dateTimePicker1.Value = DateTime.Now;
            dateTimePicker2.Value = dateTimePicker1.Value.AddDays(1);
            btReStatictic_Click(null, null);
        }

        private void btYestody_Click(object sender, EventArgs e)
        {
            // The end date is today and the start date is yesterday.
            dateTimePicker2.Value = DateTime.Now;
            dateTimePicker1.Value = dateTimePicker2.Value.AddDays(-1);
            btReStatictic_Click(null, null);
        }

        private void btThisMonth_Click(object sender, EventArgs e)
        {
            // Formatting with a literal "01" and parsing back gives midnight on the first of the
            // month; the end date is tomorrow.
            dateTimePicker1.Value = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-01"));
            dateTimePicker2.Value = DateTime.Now.AddDays(1);
            btReStatictic_Click(null, null);
        }

        private void btLastMonth_Click(object sender, EventArgs e)
        {
            // Run in month M, this gives the 1st of month M-1 to the 1st of month M.
            dateTimePicker1.Value = DateTime.Parse(DateTime.Now.AddMonths(-1).ToString("yyyy-MM-01"));
            dateTimePicker2.Value = dateTimePicker1.Value.AddMonths(1);
            btReStatictic_Click(null, null);
        }

        /// <summary>
        /// Double-clicking selects the whole report so it can be copied.
        /// </summary>
        private void textBox1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            txtShowText.SelectAll();
        }
    }
}
