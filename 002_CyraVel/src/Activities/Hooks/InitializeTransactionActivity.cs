/*
 * Records the current transaction in the offline cache database as uncommitted, stamping the poll
 * time in UTC ticks and the transaction type. It creates the cache row when none exists yet for
 * that transaction number.
 */
using System;
using RetailHero.POS.Core.Shared.Contracts.Models;
using CyraVel.Activities.Support;
using CyraVel.Configuration;
using CyraVel.Data.Offline.Models;
using CyraVel.Data.Offline.Repositories;

namespace CyraVel.Activities.Hooks
{
	/// <summary>
	/// Marks the current transactions as uncommitted in sqlite3 cache database with last poll time/ticks(datetime.UtcNow.Tick) and transaction type
	/// </summary>
	public class InitializeTransactionActivity : IHookActivity
	{
		public ITransaction Transaction { get; set; }
		
		private ITransaction transaction;

		public bool Execute()
		{
			var repository = new TransactionCacheRepository(CyraVelConfiguration.OfflineDatabasePath);
			var entry = repository.ByTransactionNumber(Transaction.TransactionNumber)
				?? new TransactionCacheEntity { TransactionNumber = Transaction.TransactionNumber };
			entry.IsCommitted = false;
			entry.LastPollTicks = DateTime.UtcNow.Ticks;
			entry.TransactionType = Transaction.TransactionType.ToString();

			// An Id of 0 is taken to mean the entry is not stored yet, so it is inserted. Any
			// other Id updates the row that was found.
			if (entry.Id == 0)
			{
				repository.Insert(entry);
			}
			else
			{
				repository.Update(entry);
			}

			return true;
		}
	}
}
