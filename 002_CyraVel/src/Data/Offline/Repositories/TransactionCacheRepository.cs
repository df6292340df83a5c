using System.Linq;
using CyraVel.Data.Offline.Models;
using SQLite;

namespace CyraVel.Data.Offline.Repositories
{
    /// <summary>
    /// The transaction cache, kept in the same local SQLite file as the offline queue.
    /// </summary>
    public class TransactionCacheRepository : BaseOfflineRepository<TransactionCacheEntity>
    {
        public TransactionCacheRepository(string connectionString)
        {
            ConnectionString = connectionString;
            Connection.CreateTable<TransactionCacheEntity>(CreateFlags.AutoIncPK);
        }

        public TransactionCacheEntity ByTransactionNumber(int transactionNumber)
        {
            return QuerySingle(connection => connection.Table<TransactionCacheEntity>().FirstOrDefault(entry => entry.TransactionNumber == transactionNumber));
        }
    }
}
