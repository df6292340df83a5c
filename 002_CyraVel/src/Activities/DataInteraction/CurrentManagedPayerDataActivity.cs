/*
 * Returns the ManagedPayerData records the repository finds for one customer id, as a list.
 */
using System.Collections.Generic;
using System.Linq;
using CyraVel.Activities.Support;
using CyraVel.Data.RMS.Models;
using CyraVel.Data.RMS.Repositories;

namespace CyraVel.Activities.DataInteraction
{
    /// <summary>
    /// Takes a customer id, and gives the customer's cards on file.
    /// </summary>
    public class CurrentManagedPayerDataActivity : IResultActivity<List<ManagedPayerDataEntity>>
    {
        private readonly int _customerId;

        public CurrentManagedPayerDataActivity(int customerId)
        {
            _customerId = customerId;
        }

        public List<ManagedPayerDataEntity> Execute()
        {
            // A new repository is created on each call, so every Execute queries again; ToList
            // copies the results into a new list the caller owns.
            return new ManagedPayerDataRepository().ByCustomerId(_customerId).ToList();
        }
    }
}
