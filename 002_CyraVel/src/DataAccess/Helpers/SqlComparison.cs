/*
 * Lists the comparison operators a criterion can use; None is the default value 0.
 */
namespace CyraVel.DataAccess.Helpers
{
    public enum SqlComparison
    {
        None,
        Equals,
        LessThan,
        LessThanOrEqualTo,
        GreaterThan,
        GreatherThanOrEqualTo,
        NotEqual,
        IsNull,
        IsNotNull
    }
}
