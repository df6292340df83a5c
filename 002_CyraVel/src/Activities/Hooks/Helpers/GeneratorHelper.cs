using CyraVel.Activities.Helper.MembershipHelper;
using CyraVel.Activities.Hooks.Membership;
using CyraVel.Data.Database;
using CyraVel.Data.Models;

namespace CyraVel.Activities.Hooks.Helpers
{
    /// <summary>
    /// No members; it holds no state and has no behavior.
    /// </summary>
    public class GeneratorHelper
    {
    }
}
