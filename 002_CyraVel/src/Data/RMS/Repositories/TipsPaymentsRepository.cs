/*
 * Reads TipsPayments rows, which hold a tip and related amounts against an RMS tender entry id.
 * The three fixed lookups, by that id, by transaction number with that id, and by transaction
 * number alone, count only rows with status 1; Get goes by criteria instead. The first and third
 * lookups catch errors, print them to the console and return null. CreateNew supplies a row with
 * every amount at zero.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data.SqlClient;
using CyraVel.DataAccess;
using CyraVel.Data.RMS.Models;
using CyraVel.Data.RMS.Criteria;

namespace CyraVel.Data.RMS.Repositories
{
    public class TipsPaymentsRepository : RepositoryBase<TipsPaymentsEntity>, ITipsPaymentsRepository
    {
        public TipsPaymentsRepository() : base(DatabaseTable.TipsPayments)
        {
        }

        public TipsPaymentsEntity ByRmsTenderEntryId(Guid rmsTenderEntryGuid)
        {
            // The id is lowered here and LOWER is applied to both sides in SQL, so the match
            // ignores the case the column stores the id in.
            var parameters = new { rmsTenderEntryGuid = rmsTenderEntryGuid.ToString().ToLower(), status = 1 };

            string sql = "";

            sql = @"SELECT *																																																	
                    FROM TipsPayments																												
                    WHERE LOWER(RMSTenderEntryId) = LOWER(@rmsTenderEntryGuid) AND
                          Status = @status";


            try
            {
                // Only the first matching row is used; a failed query is printed and treated as no
                // match.
                dynamic data = Repository.Query(sql, parameters).FirstOrDefault();

                if (data != null)
                    return new TipsPaymentsEntity(data);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
            return null;
        }

        /// <summary>
        /// Unlike ByRmsTenderEntryId there is no try/catch, so a query error reaches the caller,
        /// and a null rmsTenderGuid throws at ToString before any query runs.
        /// </summary>
        public TipsPaymentsEntity ByTransactionNumberAndRmsTenderGuid(double transactionNumber, string rmsTenderGuid)
        {
            var parameters = new { transactionNumber, rmsTenderEntryId = rmsTenderGuid.ToString().ToLower(), status = 1 };

            string sql = "";

            sql = @"SELECT *																																																	
                    FROM TipsPayments																												
                    WHERE TransactionNumber = @transactionNumber
                    AND LOWER(RMSTenderEntryId) = LOWER(@rmsTenderEntryId) AND
                          Status = @status";

            dynamic data = Repository.Query(sql, parameters).FirstOrDefault();

            if (data != null)
                return new TipsPaymentsEntity(data);
            else
                return null;
        }

        /// <summary>
        /// Returns every status 1 row of the transaction. When the Query call throws, the result is
        /// null rather than an empty sequence, so callers check for both.
        /// </summary>
        public IEnumerable<TipsPaymentsEntity> ByTransactionNumber(double transactionNumber)
        {
            dynamic parameters = new { transactionNumber, status = 1 };

            string sql = "";

            sql = @"SELECT *																																																	
                    FROM TipsPayments																												
                    WHERE TransactionNumber = @transactionNumber AND
                          Status = @status";


            try
            {
                return Repository.Query<TipsPaymentsEntity>(sql, parameters);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
            return null;
        }

        /// <summary>
        /// The first record that meets the criteria, or null.
        /// </summary>
        public TipsPaymentsEntity Get(TipsPaymentsCriteria criteria)
        {
            return FirstOrDefaultWhere(criteria.ToWhere(PrimaryTable), parameters => criteria.SetArguments(PrimaryTable, parameters));
        }

		protected override TipsPaymentsEntity CreateNew()
		{
            // Starting values: a null RMS tender entry id and zero for every amount, the pay code
            // and the surcharge fields.
            dynamic parameters = new
            {
                rmsTenderEntryId            = default(string),
                tipAmount                   = default(decimal),
                preAuthAmount               = default(decimal),
                authAmount                  = default(decimal),
                cashBackAmount              = default(decimal),
                clientPayCode               = default(decimal),
                surchargeAmount             = default(decimal),
                surchargeExclusionIndicator = default(decimal),
                surchargeType               = default(decimal),
			};

			var sql = 
			@"SELECT *																																																	
			FROM TipsPayments																												
			WHERE 1 = 0";

			dynamic newData = Repository.QuerySingle(sql, parameters);

			return new TipsPaymentsEntity(newData);
		}
    }
}
