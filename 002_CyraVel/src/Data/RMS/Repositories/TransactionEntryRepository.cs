using System.Linq;
using System.Data.SqlClient;
using CyraVel.DataAccess;
using CyraVel.Data.RMS.Models;

namespace CyraVel.Data.RMS.Repositories
{
    /// <summary>
    /// Repository for TransactionEntry rows.
    /// </summary>
    public class TransactionEntryRepository : RepositoryBase<TransactionEntryEntity>, ITransactionEntryRepository
    {
        public TransactionEntryRepository() : base(DatabaseTable.TransactionEntry)
        {
        }

        /// <summary>
        /// A transaction can have several entries; only the first one returned is used.
        /// </summary>
        public TransactionEntryEntity ByTransactionNumber(int transactionNumber)
        {
            var parameters = new { transactionNumber };

            string sql =
            @"SELECT *
            FROM TransactionEntry
            WHERE TransactionNumber = @transactionNumber";

            dynamic data = Repository.Query(sql, parameters).FirstOrDefault();

            if (data != null)
                return new TransactionEntryEntity(data);
            else
                return null;
        }

		/// <summary>
		/// Builds a blank entry in which every count, code and amount starts at 0.
		/// </summary>
		protected override TransactionEntryEntity CreateNew()
		{
            dynamic parameters = new
            {
                cashierUserNumber           = default(int),
                transRecordNumber           = default(int),
                stationNumber               = default(int),
                cashChange                  = default(decimal),
                ammountTendered             = default(decimal),
                roundingAmt                = default(decimal),
                paymentStatus               = default(int),
                paymentType                 = default(int),
                restrictAuth                = default(int),
                saleType                    = default(int),
                userCode                    = default(int),
                surchargeAmount             = default(decimal),
                surchargeExclusionIndicator = default(int),
                surchargeType               = default(int),
                batchNumber                 = default(int),
                transBatchSequence          = default(int),
            };

			// WHERE 1 = 0 never matches, so only the table's layout is read.
			var sql = 
			@"SELECT *																																																	
			FROM TransactionEntry																												
			WHERE 1 = 0";

			dynamic newData = Repository.QuerySingle(sql, parameters);

			return new TransactionEntryEntity(newData);
		}
    }
}
