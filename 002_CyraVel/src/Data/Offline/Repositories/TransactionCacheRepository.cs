using System.Linq;
using CyraVel.Data.Offline.Models;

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
            CreateTable();
        }

        public TransactionCacheEntity ByTransactionNumber(int transactionNumber)
        {
            return QuerySingle(connection => connection.Table<TransactionCacheEntity>().FirstOrDefault(entry => entry.TransactionNumber == transactionNumber));
        }
    }
}
