/*
 * Lists the SQL Server functions Lower and Upper, with None as the default.
 */
namespace CyraVel.DataAccess.Helpers
{
    public enum SqlServerFunction
    {
        None,
        Lower,
        Upper
    }
}
