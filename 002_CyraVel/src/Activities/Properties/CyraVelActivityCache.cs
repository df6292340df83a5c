using CyraVel.Activities.Configuration;
using CyraVel.Data.RMS.Repositories;

namespace CyraVel.Activities.Properties
{
    /// <summary>
    /// The store data the activities read from the configuration.
    /// </summary>
    public static class CyraVelActivityCache
    {
        /// <summary>
        /// Reloads the tenders from the store database into the configuration.
        /// </summary>
        public static void Update()
        {
            new UpdateTendersFromDatabaseActivity { TenderRepository = new TenderRepository() }.Execute();
        }
    }
}
