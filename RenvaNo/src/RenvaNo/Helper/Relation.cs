/*
 * Equality join between two columns, stored as names and rendered by ToString padded with spaces,
 * such as " A.id=B.aid ", for SQLSearchBuilder to join with and.
 */
namespace RenvaNo.Helper
{
    /// <summary>
    /// 表关系
    /// 表一对一关系
    /// </summary>
    public class Relation
    {
        private string Table1;
        private string Table2;
        private string Field1;
        private string Field2;

        private Relation() { }

        public Relation(Table table1, Field field1, Table table2, Field field2)
        {
            // Names are copied now, so renaming the Table or Field later does not change this
            // relation.
            Table1 = table1.Name;
            Table2 = table2.Name;
            Field1 = field1.Name;
            Field2 = field2.Name;
        }

        public override string ToString()
        {
            return string.Format(" {0}.{1}={2}.{3} ", Table1, Field1, Table2, Field2);
        }
    }
}
