/*
 * Assembles a select query from the registered tables, relations and filter groups. Build lists
 * the columns with positive ShowOrder from each table in insertion order and names every table in
 * a comma-separated from list. The where clause is the relations joined by and, followed by the
 * non-empty filter groups joined by and. Tables, relations and groups can be added in any order,
 * and each Build reads whatever is registered at that moment.
 */
using System.Collections.Generic;
using RenvaNo.Helper;

namespace RenvaNo.Helper
{
    public class SQLSearchBuilder
    {
        private List<Table> Tables;
        private List<Relation> Relations;
        private List<FilterGroup> FilterGroups;
        
        public SQLSearchBuilder()
        {
            Tables = new List<Table>();
            Relations = new List<Relation>();
            FilterGroups = new List<FilterGroup>();
        }

        public string Build()
        {
            string sSelect = string.Empty, sFrom = string.Empty, sWhere = string.Empty, sFilterGroup = string.Empty;
            string sRelation, sFromWhere;

            //生成query的显示项
            foreach (Table t in Tables)
            {
                // Sorts the table's own Fields list in place by ShowOrder, so the caller's Table
                // is reordered and the select columns follow that order.
                t.Fields.Sort();
                foreach (Field f in t.Fields)
                {
                    // A zero or negative ShowOrder keeps a column out of select, while it can
                    // still appear in a filter group.
                    if (f.ShowOrder > 0)
                    {
                        // The first column is padded with spaces, and later ones are prefixed with
                        // a comma: T.a then T.b give " T.a ,T.b".
                        if (string.IsNullOrWhiteSpace(sSelect))
                            sSelect = string.Format(" {0}.{1} ", t.Name, f.Name);
                        else
                            sSelect += string.Format(",{0}.{1}", t.Name, f.Name);
                    }
                }

                // Example: adding tables A then B gives the from list "A,B".
                if (sFrom == string.Empty)
                    sFrom += t.Name;
                else
                    sFrom = sFrom + "," + t.Name;
            }

            // Writes the select list to standard output on every Build.
            System.Console.WriteLine("Select:" + sSelect);
            //生成表关系
            sRelation = string.Empty;
            if (Relations != null && Relations.Count > 0)
            {
                foreach (Relation r in Relations)
                {
                    if (sRelation == string.Empty)
                        sRelation += r.ToString();
                    else
                        sRelation = sRelation + " and " + r.ToString();
                }
            }

            //生成查询条件
            sWhere = string.Empty;
            foreach (FilterGroup fg in FilterGroups)
            {
                sFilterGroup = fg.BuildFilterGroup();
                // Groups that produce nothing are skipped, so no empty " and " piece is added.
                if (sFilterGroup.Trim().Length == 0)
                    continue;

                if (sWhere == string.Empty)
                    sWhere += fg.BuildFilterGroup();
                else
                    sWhere = sWhere + " and " + fg.BuildFilterGroup();
            }

            //生成完整的sql
            sFromWhere = string.Empty;
            if (!string.IsNullOrWhiteSpace(sRelation))
            {
                sFromWhere = sRelation;
            }
            // Relations come first, then filters. Relation R and group G give " where R and G".
            // With neither, no where keyword is emitted.
            if (string.IsNullOrWhiteSpace(sFromWhere))
                sFromWhere = sWhere;
            else if (!string.IsNullOrWhiteSpace(sWhere))
                sFromWhere = sFromWhere + " and " + sWhere;
            if (!string.IsNullOrWhiteSpace(sFromWhere))
                sFromWhere = " where " + sFromWhere;

            // Example: table T with field N at ShowOrder 1 and one group N OLikeLeft "x" give
            // "select  T.N  from T where (T.N like 'x%')".
            string sSQL = "select " + sSelect + " from " + sFrom + sFromWhere;
            System.Console.WriteLine("SQLSearchBuild:" + sSQL);

            return sSQL;
        }

        public void AddTable(Table table)
        {
            Tables.Add(table);
        }

        public void DeleteTable(string tableName)
        {
            // Removes every table with that name. Relations and filter groups that refer to it
            // remain registered.
            Tables.RemoveAll(item => item.Name == tableName);
        }

        public void AddRelation(Relation relation)
        {
            Relations.Add(relation);
        }

        public void AddFilterGroup(FilterGroup filterGroup)
        {
            FilterGroups.Add(filterGroup);
        }
    }
}
