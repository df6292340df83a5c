using System;
using System.Collections.Generic;
using System.Linq;
using CyraVel.Configuration;
using CyraVel.Data.Enums;
using CyraVel.Data.Offline.Models;

namespace CyraVel.Data.Offline.Repositories
{
    /// <summary>
    /// Repository for the offline queue of card payments that are stored while the network is down
    /// and forwarded later.
    /// </summary>
    public class StoreAndForwardRepository : BaseOfflineRepository<StoreAndForwardEntity>, IStoreAndForwardRepository
    {
        /// <summary>
        /// Entries not yet processed: those pending and those in error.
        /// </summary>
        public int CountUnProcessed()
        {
            return Connection.Table<StoreAndForwardEntity>().Count(entry => entry.Status != StoreAndForwardStatus.Processed);
        }

        public void ResetErrorsToPending()
        {
            Run(connection => connection.Execute("UPDATE StoreAndForwardEntity SET Status = ? WHERE Status = ?", (int)StoreAndForwardStatus.Pending, (int)StoreAndForwardStatus.Error));
        }

        public void ClearProcessedRecords()
        {
            Run(connection => connection.Table<StoreAndForwardEntity>().Delete(entry => entry.Status == StoreAndForwardStatus.Processed));
        }

        /// <summary>
        /// The oldest pending entry, or null.
        /// </summary>
        public StoreAndForwardEntity FirstOrDefault()
        {
            return QuerySingle(connection => connection.Table<StoreAndForwardEntity>().Where(entry => entry.Status == StoreAndForwardStatus.Pending).OrderBy(entry => entry.Id).FirstOrDefault());
        }

        public int CountByStatus(StoreAndForwardStatus status)
        {
            return Connection.Table<StoreAndForwardEntity>().Count(entry => entry.Status == status);
        }

        /// <summary>
        /// The tender id is kept as the Guid's 32 digits ("N" format).
        /// </summary>
        public StoreAndForwardEntity ByTenderId(Guid tenderId)
        {
            var tender = tenderId.ToString("N");
            return QuerySingle(connection => connection.Table<StoreAndForwardEntity>().FirstOrDefault(entry => entry.TenderId == tender));
        }

        public bool ExistsForCyraVelEntityId(int cyraVelEntityId)
        {
            return Connection.Table<StoreAndForwardEntity>().Any(entry => entry.CyraVelEntityId == cyraVelEntityId);
        }

        public StoreAndForwardEntity ByCyraVelEntityId(int cyraVelEntityId)
        {
            return QuerySingle(connection => connection.Table<StoreAndForwardEntity>().FirstOrDefault(entry => entry.CyraVelEntityId == cyraVelEntityId));
        }

        public IEnumerable<StoreAndForwardEntity> ByStatus(StoreAndForwardStatus status)
        {
            return Connection.Table<StoreAndForwardEntity>().Where(entry => entry.Status == status).OrderBy(entry => entry.Id).ToList();
        }

        /// <summary>
        /// The entry queued for a payment request of the given type, by the request's id.
        /// </summary>
        public StoreAndForwardEntity GetStoreAndForwardEntryForPaymentType(PaymentType paymentType, Guid tenderId)
        {
            var tender = tenderId.ToString("N");
            return QuerySingle(connection => connection.Table<StoreAndForwardEntity>().FirstOrDefault(entry => entry.PaymentType == paymentType && entry.TenderId == tender));
        }

        /// <summary>
        /// Records when the entry's payment was captured and what is left to collect of it.
        /// </summary>
        public void UpdateCaptureDateInStoreAndForwardTable(PaymentType paymentType, Guid tenderId, long captureDate, decimal amountOutstanding)
        {
            Run(connection => connection.Execute("UPDATE StoreAndForwardEntity SET CaptureDate = ?, AmountOutstanding = ? WHERE PaymentType = ? AND TenderId = ?", captureDate, amountOutstanding, (int)paymentType, tenderId.ToString("N")));
        }

        /// <summary>
        /// The queue in the offline database file of the settings.
        /// </summary>
        public StoreAndForwardRepository() : this(CyraVelConfiguration.OfflineDatabasePath)
        {
        }

	/// <summary>
	/// The queue is kept in the SQLite file connectionString names. Builds the queue table on construction, so every query method can assume it exists.
	/// </summary>
	public StoreAndForwardRepository(string connectionString) {
		ConnectionString = connectionString;
		// sqlite-net creates the table only if it is missing, so building a second repository
		// keeps rows already queued.
		CreateTable();
	}
    }
}
