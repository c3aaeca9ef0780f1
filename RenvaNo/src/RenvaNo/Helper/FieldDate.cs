/*
 * Date column that compares against cdate('...') with single quotes in the value doubled. For
 * example, table T, field D, OUpAndEqual and value "a'b" give T.D>= cdate('a''b').
 */
using System;

namespace RenvaNo.Helper
{
    /// <summary>
    /// 日期字段
    /// </summary>
    public class FieldDate : Field
    {
        private FieldDate() { }
        public FieldDate(string name, string caption, int showOrd)
        {
            this.Name = name;
            this.Caption = caption;
            this.ShowOrder = showOrd;
        }

        public override string buildFilterSQL(string tableName, Field f, SQLEnum.SQLOperator op, object filterVal)
        {
            // Reads the column name from f, not from this, and puts no space between name and
            // operator.
            return string.Format("{0}.{1}{2} cdate('{3}')", tableName, f.Name, SQLEnum.TranslateOp(op), filterVal.ToString().Replace("'", "''"));
        }
    }
}
