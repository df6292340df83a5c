using System;
using System.Collections.Generic;
using CyraVel.Data.RMS.Models;
using CyraVel.Data.Enums;
using CyraVel.Data.Offline.Models;
using SQLite;

namespace CyraVel.Data.Offline.Repositories
{
    /// <summary>
    /// Repository for the offline queue of card payments that are stored while the network is down
    /// and forwarded later.
    /// </summary>
    public class StoreAndForwardRepository : BaseOfflineRepository<StoreAndForwardEntity>, IStoreAndForwardRepository
    {
        public int CountUnProcessed()
        {
            return 0;
        }

        public void ResetErrorsToPending()
        {
        }

        public void ClearProcessedRecords()
        {
        }

        public StoreAndForwardEntity FirstOrDefault()
        {
            return null;
        }

        public int CountByStatus(StoreAndForwardStatus status)
        {
            return 0;
        }

        public StoreAndForwardEntity ByTenderId(Guid tenderId)
        {
            return null;
        }

        public bool ExistsForCyraVelEntityId(int cyraVelEntityId)
        {
            return true;
        }

        public StoreAndForwardEntity ByCyraVelEntityId(int cyraVelEntityId)
        {
            return null;
        }

        public IEnumerable<StoreAndForwardEntity> ByStatus(StoreAndForwardStatus status)
        {
            return null;
        }

	/// <summary>
	/// Builds the queue table on construction, so every query method can assume it exists.
	/// </summary>
	public StoreAndForwardRepository(string connectionString) {
		// sqlite-net creates the table only if it is missing, so building a second repository
		// keeps rows already queued.
		Database.CreateTable<StoreAndForwardEntity>();
	}
    }
}
