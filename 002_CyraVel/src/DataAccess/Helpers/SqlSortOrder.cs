/*
 * Sort directions; Asc is 0, so it is the default value.
 */
namespace CyraVel.DataAccess.Helpers
{
    public enum SqlSortOrder
    {
        Asc,
        Desc
    }
}
