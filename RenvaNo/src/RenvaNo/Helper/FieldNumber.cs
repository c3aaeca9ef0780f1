/*
 * Numeric column that writes the filter value unquoted after converting it to decimal, using the
 * invariant culture so the decimal separator is always a dot.
 */
using System;
using System.Globalization;

namespace RenvaNo.Helper
{
    /// <summary>
    /// 数字字段
    /// </summary>
    public class FieldNumber : Field
    {        
        private FieldNumber() { }
        public FieldNumber(string name, string caption, int showOrd)
        {
            this.Name = name;
            this.Caption = caption;
            this.ShowOrder = showOrd;
        }

        public override string buildFilterSQL(string tableName, Field f, SQLEnum.SQLOperator op, object filterVal)
        {
            // Example: table T, field Price, OLower and value 12.5 give T.Price< 12.5.
            return string.Format("{0}.{1}{2} {3}", tableName, f.Name, SQLEnum.TranslateOp(op), FormatNumber(filterVal));
        }

        private static string FormatNumber(object filterVal)
        {
            // A non-numeric string throws FormatException, and a value beyond decimal range throws
            // OverflowException, so no SQL is produced in either case.
            decimal number = Convert.ToDecimal(filterVal, CultureInfo.InvariantCulture);
            return number.ToString(CultureInfo.InvariantCulture);
        }
    }
}
