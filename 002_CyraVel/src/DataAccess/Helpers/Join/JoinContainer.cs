namespace CyraVel.DataAccess.Helpers.Join
{
    /// <summary>
    /// One join of another table onto the query, on two fields being equal.
    /// </summary>
    public class JoinContainer
    {
        public JoinContainer(SqlJoin join, string table, string field, string otherTable, string otherField)
        {
            Join = join;
            Table = table;
            Field = field;
            OtherTable = otherTable;
            OtherField = otherField;
        }

        public SqlJoin Join { get; }
        public string Table { get; }
        public string Field { get; }
        public string OtherTable { get; }
        public string OtherField { get; }

        /// <summary>
        /// "INNER JOIN Table ON Table.Field = OtherTable.OtherField " (LEFT JOIN for Left).
        /// </summary>
        public string ForQuery()
        {
            return $"{(Join == SqlJoin.Left ? "LEFT" : "INNER")} JOIN {Table} ON {Table}.{Field} = {OtherTable}.{OtherField} ";
        }
    }
}
