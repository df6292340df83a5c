/*
 * Lists the join kinds, with None as the default value 0.
 */
namespace CyraVel.DataAccess.Helpers.Join
{
    public enum SqlJoin
    {
        None,
        Inner,
        Left
    }
}
