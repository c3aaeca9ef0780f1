/*
 * Builds SQL where-clause fragments from a filter value applied to one or more fields. The
 * constructor fixes the value, type, operator and the word that joins the fields. JoinCondition
 * calls BuildCompare once per non-empty field, groups the results in parentheses and appends them
 * to an existing condition with and. Date literals are formatted for the database type passed in,
 * and values are spliced into the text with single quotes doubled.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace RenvaNo.VALVOZOHelper
{
    /// <summary>
    /// 查询条件参数：把一个（或多个）字段的筛选值拼成 where 条件
    /// </summary>
    public class FilterParam
    {
        /// <summary>
        /// 字段值类型
        /// </summary>
        public enum FieldType
        {
            String, DateTime, Number
        }

        /// <summary>
        /// 比较运算符
        /// </summary>
        public enum SQLOperator
        {
            Equal, Contains, GreaterOrEqual, LessOrEqual
        }

        /// <summary>
        /// Null or empty entries are skipped when the condition is built.
        /// </summary>
        private readonly string[] fields;
        private readonly string value;
        private readonly FieldType type;
        private readonly SQLOperator op;
        /// <summary>
        /// Placed as given between the field comparisons; for example, or gives (A='x' or B='x').
        /// </summary>
        private readonly string logic;

        public FilterParam(string field, string value, FieldType type = FieldType.String, SQLOperator op = SQLOperator.Equal, string logic = "or")
            : this(new string[] { field }, value, type, op, logic)
        {
        }

        /// <param name="logic">多个字段之间的连接（or/and）</param>
        public FilterParam(string[] fields, string value, FieldType type = FieldType.String, SQLOperator op = SQLOperator.Equal, string logic = "or")
        {
            this.fields = fields;
            this.value = value ?? string.Empty;
            this.type = type;
            this.op = op;
            this.logic = logic;
        }

        /// <summary>
        /// 把本条件以 and 连接到已有条件之后
        /// </summary>
        /// <param name="condition">已有条件，可为空</param>
        /// <param name="dbType">数据库类型：mysql/oledb/access/sqlserver</param>
        public string JoinCondition(string condition, string dbType)
        {
            List<string> parts = new List<string>();
            foreach (string field in fields)
            {
                if (!string.IsNullOrEmpty(field)) parts.Add(field + BuildCompare(dbType));
            }
            // With no usable field, the existing condition is returned unchanged, even if it is
            // null.
            if (parts.Count == 0) return condition;
            string filter = "(" + string.Join(" " + logic + " ", parts.ToArray()) + ")";
            // Example: condition Status=1 with field Name, value O'Neil, Equal and String gives
            // Status=1 and (Name='O''Neil').
            return string.IsNullOrWhiteSpace(condition) ? filter : condition + " and " + filter;
        }

        private string BuildCompare(string dbType)
        {
            string escaped = value.Replace("'", "''");
            // Contains ignores the field type and always produces a like pattern with % on both
            // sides.
            if (op == SQLOperator.Contains) return " like '%" + escaped + "%'";
            string sign = op == SQLOperator.GreaterOrEqual ? ">=" : op == SQLOperator.LessOrEqual ? "<=" : "=";
            // Number values are parsed with the invariant culture, so text such as "abc" or "1,5"
            // throws FormatException; the number is written unquoted, e.g. >=12.5.
            if (type == FieldType.Number) return sign + decimal.Parse(value, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
            if (type == FieldType.String) return sign + "'" + escaped + "'";
            // DateTime.Parse uses the current culture and throws on unparsable text; the date is
            // rewritten in one fixed format before the database-specific wrapping.
            string date = System.DateTime.Parse(value).ToString("yyyy-MM-dd HH:mm:ss");
            switch ((dbType ?? string.Empty).ToLower())
            {
                case "mysql": return sign + "'" + date + "'";
                case "oledb":
                case "access": return sign + "cdate('" + date + "')";
                // Any database type other than mysql, oledb or access, including null and
                // sqlserver, uses the convert(datetime,...) form.
                default: return sign + "convert(datetime,'" + date + "')";
            }
        }
    }
}
