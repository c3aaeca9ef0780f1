/*
 * Named table with a display caption and a list of Field objects. SQLSearchBuilder uses Name in
 * from and as the column prefix, and sorts and scans Fields to build select.
 */
using System.Collections.Generic;

namespace RenvaNo.Helper
{
    /// <summary>
    /// 表类型定义
    /// </summary>
    public class Table
    {
        public Table()
        {
            // Fields starts as an empty list so callers can Add to it directly, though the setter
            // can still replace it.
            Fields = new List<Field>();
        }

        public Table(string name, string caption)
        {
            Name = name;
            Caption = caption;
            Fields = new List<Field>();
        }

        public string Name
        {
            get;
            set;
        }

        public string Caption
        {
            get;
            set;
        }

        public List<Field> Fields
        {
            get;
            set;
        }
    }
}
