using CyraVel.Data.Enums;
using CyraVel.Data.Logging;
using CyraVel.Data.RMS.Criteria;
using CyraVel.Data.RMS.Models;
using CyraVel.Data.RMS.Repositories;

namespace CyraVel.Activities.DataInteraction
{
    /// <summary>
    /// Takes a customer id.
    /// </summary>
    public class CurrentManagedPayerDataActivity
    {
        public CurrentManagedPayerDataActivity(int customerId)
        {
        }
    }
}
