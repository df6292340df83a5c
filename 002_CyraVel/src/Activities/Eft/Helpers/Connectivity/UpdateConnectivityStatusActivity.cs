using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Hooks.Helpers;

namespace CyraVel.Activities.Eft.Helpers.Connectivity
{
    public class UpdateConnectivityStatusActivity : IVoidActivity
    {
        /// <summary>
        /// Keeps the outcome of the connectivity check where the hooks read it.
        /// </summary>
        public void Execute()
        {
            HookDataIntermediary.Instance.ConnectionIsOnline = ConnectionIsOnline;
        }

        public bool ConnectionIsOnline { get; set; }
    }
}
