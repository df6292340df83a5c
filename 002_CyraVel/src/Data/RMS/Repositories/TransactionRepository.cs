/*
 * Checks whether a transaction has been refunded and supplies the blank Transactions row, with no
 * date and every amount, type, status and count at zero.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using CyraVel.DataAccess;
using CyraVel.Data.RMS.Models;

namespace CyraVel.Data.RMS.Repositories
{
    public class TransactionRepository : RepositoryBase<TransactionEntity>, ITransactionRepository
    {
        public TransactionRepository() : base(DatabaseTable.Transaction)
        {
        }

        /// <summary>
        /// True when any Transactions row names this number in Refund_Transaction_Number; only
        /// existence is tested, and the row's contents are not read.
        /// </summary>
        public bool RefundExists(int transactionNumber)
        {
            var parameters = new { transactionNumber };

            string sql =
            @"SELECT *
            FROM Transactions
            WHERE  Refund_Transaction_Number = @transactionNumber";

            // FirstOrDefault stops at the first match, so several such rows still give true.
            dynamic refund = Repository.Query(sql, parameters).FirstOrDefault();

            if (refund != null)
                return true;
            else
                return false;
        }

		protected override TransactionEntity CreateNew()
		{
            // transDateTime starts null; the amounts, types, statuses, batch number and line count
            // start at zero.
            dynamic parameters = new
            {
                transDateTime           = (DateTime?)null,
                transactionAmount       = default(decimal),
                transactionType         = 0,
                saleType                = 0,
                taxAmount               = default(decimal),
                tipAmount               = default(decimal),
                transDiscAmount         = default(decimal),
                cashBackAmount          = default(decimal),
                transStatus             = 0,
                batchNumber             = 0,
                numberLineItems         = 0,
                returnTransaction       = 0,
                refundTransactionNumber = 0,
                gratuityAmount          = default(decimal),
                preAuthAmount           = default(decimal),
                surchargeAmount         = default(decimal),
                surchargeExcludeAmount  = default(decimal)
			};

			var sql = 
			@"SELECT *																																																	
			FROM Transactions																												
			WHERE 1 = 0";

			dynamic newData = Repository.QuerySingle(sql, parameters);

			return new TransactionEntity(newData);
		}
    }
}
