using System;
using System.Linq;
using System.Collections.Generic;
using System.Data.SqlClient;
using CyraVel.DataAccess;
using CyraVel.Data.RMS.Models;
using CyraVel.Data.RMS.Criteria;

namespace CyraVel.Data.RMS.Repositories
{
    /// <summary>
    /// Repository for TenderEntry rows, found by account holder, transaction or last four digits.
    /// </summary>
    public class TenderEntryRepository : RepositoryBase<TenderEntryEntity>, ITenderEntryRepository
    {
        public TenderEntryRepository() : base(DatabaseTable.TenderEntry)
        {
        }

        /// <summary>
        /// Returns the first row for the holder, across all transactions, or null if none match.
        /// </summary>
        public TenderEntryEntity ByAccountHolder(string accountHolder)
        {
            var parameters = new { accountHolder };

            var sql = 
            @"SELECT *																																																	
            FROM TenderEntry																												
            WHERE AccountHolder = @accountHolder";

            dynamic data = Repository.Query(sql, parameters).FirstOrDefault();

            if (data != null)
                return new TenderEntryEntity(data);
            else
                return null;
        }

        /// <summary>
        /// Returns every tender entry on the transaction with that exact description, which may be
        /// none.
        /// </summary>
        public IEnumerable<TenderEntryEntity> ByTransactionNumberAndDescription(int transactionNumber, string description)
        {
            dynamic parameters = new { transactionNumber, description };

            var sql = 
            @"SELECT *																																																	
            FROM TenderEntry																												
            WHERE TransactionNumber = @transactionNumber AND
                  Description = @description";

            return Repository.Query<TenderEntryEntity>(sql, parameters);
        }

        /// <summary>
        /// Returns the first match or null; any further matches for the same holder are ignored.
        /// </summary>
        public TenderEntryEntity ByTransactionNumberAndAccountHolder(int transactionNumber, string accountHolder)
        {
            var parameters = new { transactionNumber, accountHolder };

            var sql = 
            @"SELECT *																																																	
            FROM TenderEntry																												
            WHERE TransactionNumber = @transactionNumber AND
                  AccountHolder = @accountHolder";

            dynamic data = Repository.Query(sql, parameters).FirstOrDefault();

            if (data != null)
                return new TenderEntryEntity(data);
            else
                return null;
        }

        /// <summary>
        /// The parameter is compared with the AccountNumberLastFour column.
        /// </summary>
        public TenderEntryEntity ByTransactionNumberAndAccountLastFour(int transactionNumber, string accountLastFour)
        {
            var parameters = new { transactionNumber, accountLastFour };

            var sql = 
            @"SELECT *																																																	
            FROM TenderEntry																												
            WHERE TransactionNumber = @transactionNumber AND
                  AccountNumberLastFour = @accountLastFour";

            // Returns the first match or null if none match.
            dynamic data = Repository.Query(sql, parameters).FirstOrDefault();

            if (data != null)
                return new TenderEntryEntity(data);
            else
                return null;
        }

        /// <summary>
        /// The first record that meets the criteria, or null.
        /// </summary>
        public TenderEntryEntity Get(TenderEntryCriteria criteria)
        {
            return FirstOrDefaultWhere(criteria.ToWhere(PrimaryTable), parameters => criteria.SetArguments(PrimaryTable, parameters));
        }

		/// <summary>
		/// A new entry starts with amount 0 and an all-zero RMS tender entry Guid.
		/// </summary>
		protected override TenderEntryEntity CreateNew()
		{
            dynamic parameters = new
            {
                tenderId                = default(int),
                amountTendered          = default(decimal),
                postbackResult          = default(int),
                postbackNumber          = default(decimal),
                swiped                  = default(int),
                rmsTenderEntryId        = default(Guid)
			};

			// WHERE 1 = 0 never matches, so no stored entry can come back.
			var sql = 
			@"SELECT *																																																	
			FROM TenderEntry																												
			WHERE 1 = 0";

			dynamic newData = Repository.QuerySingle(sql, parameters);

			return new TenderEntryEntity(newData);
		}
    }
}
