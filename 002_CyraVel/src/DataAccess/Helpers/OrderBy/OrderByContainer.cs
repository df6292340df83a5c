/*
 * Holds one sort column as a table, a field and an ascending flag.
 */
namespace CyraVel.DataAccess.Helpers.OrderBy
{
    /// <summary>
    /// One field to sort by.
    /// </summary>
    public class OrderByContainer
    {
        public OrderByContainer(string table, string field, SqlSortOrder sortOrder = SqlSortOrder.Asc)
        {
            Table = table;
            Field = field;
            // Only Asc gives true; any other SqlSortOrder value gives false.
            IsAscending = sortOrder == SqlSortOrder.Asc;
        }

        public string Table { get; }
        public string Field { get; }
        public bool IsAscending { get; }
    }
}
