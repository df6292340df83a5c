using CyraVel.Activities.Support;

namespace CyraVel.Activities.Eft.Helpers
{
    /// <summary>
    /// Always reports true; the result does not depend on any input.
    /// </summary>
    public class StoreAndForwardIsRejectedActivity : IResultActivity<bool>
    {
        public bool Execute()
        {
            bool result = true;

            return result;
        }
    }
}
