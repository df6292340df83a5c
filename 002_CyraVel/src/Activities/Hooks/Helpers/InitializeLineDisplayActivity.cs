using CyraVel.Activities.LineDisplay;
using CyraVel.Activities.Support;

namespace CyraVel.Activities.Hooks.Helpers
{
    /// <summary>
    /// Opens the customer line display, unless it is open already.
    /// </summary>
    public class InitializeLineDisplayActivity : IVoidActivity
    {
        public void Execute()
        {
            if (!CustomerLineDisplay.IsOpen)
            {
                CustomerLineDisplay.Open();
            }
        }
    }
}
