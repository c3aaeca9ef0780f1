/*
 * Text column that wraps the trimmed value in single quotes, doubling any embedded quotes, and
 * adds % wildcards according to which like operator is chosen.
 */
using System;

namespace RenvaNo.Helper
{
    /// <summary>
    /// 字符串字段
    /// </summary>
    public class FieldString : Field
    {
        private FieldString() { }

        public FieldString(string name, string caption, int showOrd)
        {
            this.Name = name;
            this.Caption = caption;
            this.ShowOrder = showOrd;
        }

        public override string buildFilterSQL(string tableName, Field f, SQLEnum.SQLOperator op, object filterVal)
        {
            string format = string.Empty;
            // OLike matches anywhere (%v%), OLikeLeft matches at the start (v%), and OLikeRight
            // matches at the end (%v). Every other operator compares the whole quoted value.
            // Example: field N, OLikeLeft and " ab " give T.N like 'ab%'.
            switch (op)
            {
                case SQLEnum.SQLOperator.OLike:
                    format = "{0}.{1} {2} '%{3}%'";
                    break;
                case SQLEnum.SQLOperator.OLikeLeft:
                    format = "{0}.{1} {2} '{3}%'";
                    break;
                case SQLEnum.SQLOperator.OLikeRight:
                    format = "{0}.{1} {2} '%{3}'";
                    break;
                default:
                    format = "{0}.{1} {2} '{3}'";
                    break;
            }
            // Trimming happens before the quotes are doubled, so only outer whitespace is removed.
            return string.Format(format, tableName, f.Name, SQLEnum.TranslateOp(op), filterVal.ToString().Trim().Replace("'", "''"));
        }
    }
}
