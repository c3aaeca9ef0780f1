/*
 * Abstract base for a table column that turns itself into one SQL comparison, with each subclass
 * formatting the compared value in its own way. Caption falls back to Name. ShowOrder drives list
 * sorting through CompareTo and also decides whether SQLSearchBuilder puts the column in select.
 */
using System;

namespace RenvaNo.Helper
{
    /// <summary>
    /// 表字段类型
    /// 可对不同字段类型进行区分处理
    /// </summary>
    public abstract class Field : IComparable<Field>
    {
        /// <summary>
        /// Null or empty means no caption was set, and Caption then returns Name.
        /// </summary>
        private string _Caption = null;

        /// <summary>
        /// 构建过滤括号内的筛选sql
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="f"></param>
        /// <param name="op"></param>
        /// <param name="filterVal"></param>
        /// <returns></returns>
        public abstract string buildFilterSQL(string tableName, Field f, SQLEnum.SQLOperator op, object filterVal);

        public Field() { }

        public string Name
        {
            get;
            set;
        }

        public string Caption
        {
            get { return string.IsNullOrEmpty(_Caption) ? Name : _Caption; }
            set { _Caption = value; }
        }

        public int ShowOrder
        {
            get;
            set;
        }

        public int CompareTo(Field other)
        {
            // Sorts ascending by ShowOrder, so List.Sort puts lower orders first. Equal orders
            // compare as 0, and List.Sort keeps no particular order among them.
            return this.ShowOrder.CompareTo(other.ShowOrder);
        }
    }
}
