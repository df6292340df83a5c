
/*
 * Declares an empty helper class that holds no state and defines no members.
 */
namespace CyraVel.Activities.Hooks.Helpers
{
    public class GeneratorHelper
    {
    }
}
