/*
 * Lists how criteria are combined, And or Or; None is the default.
 */
namespace CyraVel.DataAccess.Helpers
{
    public enum SqlConditional
    {
        None,
        And,
        Or
    }
}
