using CyraVel.Activities.Eft.EdgeLink;
using CyraVel.Activities.Eft;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Data.Constants;
using CyraVel.Data.Offline.Repositories;

namespace CyraVel.Activities.Eft.Helpers.Connectivity
{
    public class UpdateConnectivityStatusActivity : IVoidActivity
    {
        /// <summary>
        /// Does nothing. ConnectionIsOnline is stored but never read here.
        /// </summary>
        public void Execute()
        {
        }

        public bool ConnectionIsOnline { get; set; }
    }
}
