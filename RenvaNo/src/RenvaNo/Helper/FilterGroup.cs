/*
 * Builds one parenthesised condition that applies the same value and operator to one or more
 * fields of a table, joining the per-field pieces with or. SQLSearchBuilder joins several such
 * groups with and, giving shapes like (a=c or b=c) and (d=e).
 */
using System.Collections.Generic;
using RenvaNo.Helper;

namespace RenvaNo.Helper
{
    public class FilterGroup
    {
        /// <summary>
        /// Only its Name is read, as the prefix for every field in the group.
        /// </summary>
        private Table FilterTable;
        private List<Field> FilterFields;
        private string FilterValue;
        private SQLEnum.SQLOperator FilterOperator;

        private FilterGroup() { }

        /// <summary>
        /// 用于多个字段与一个值在关系上的查询，如生成(a=c or b=c)
        /// </summary>
        /// <param name="table"></param>
        /// <param name="fields"></param>
        /// <param name="fieldVal"></param>
        /// <param name="oP"></param>
        public FilterGroup(Table table, List<Field> fields, string fieldVal, SQLEnum.SQLOperator oP)
        {
            FilterOperator = oP;
            // The list is kept by reference, so the caller's later changes to it show up in the
            // next BuildFilterGroup.
            FilterFields = fields;
            FilterTable = table;
            FilterValue = fieldVal;
        }

        /// <summary>
        /// 用于一个字段与一个值的查询，如生成a=b and (a=c)中的(a=c)
        /// </summary>
        /// <param name="table"></param>
        /// <param name="field"></param>
        /// <param name="fieldVal"></param>
        /// <param name="oP"></param>
        public FilterGroup(Table table, Field field, string fieldVal, SQLEnum.SQLOperator oP)
        {
            FilterOperator = oP;
            FilterFields = new List<Field> { field };
            FilterTable = table;
            FilterValue = fieldVal;
        }

        /// <summary>
        /// 生成过滤器
        /// </summary>
        /// <returns></returns>
        public string BuildFilterGroup()
        {
            string s = string.Empty;
            // Each field formats itself through its own subclass, so one group may mix string,
            // number and date fields. Example: string A and number B with OEqual and "5" give (T.A
            // = '5' or T.B= 5).
            foreach (Field f in FilterFields)
            {
                if (s.Length == 0)
                    s = f.buildFilterSQL(FilterTable.Name, f, FilterOperator, FilterValue);
                else
                    s = s + " or " + f.buildFilterSQL(FilterTable.Name, f, FilterOperator, FilterValue);
            }

            // An empty field list yields an empty string instead of "()", and SQLSearchBuilder
            // skips such groups.
            if (s.Length > 0)
                return string.Format("({0})", s);
            else
                return string.Empty;
        }
    }
}
