/*
 * Reads TenderTotals rows, which hold counts and amounts per batch number and tender id, by that
 * pair of keys, and supplies a new totals row with every count and amount at zero.
 */
using System.Linq;
using System.Data.SqlClient;
using CyraVel.DataAccess;
using CyraVel.Data.RMS.Models;

namespace CyraVel.Data.RMS.Repositories
{
    public class TenderTotalsRepository : RepositoryBase<TenderTotalsEntity>, ITenderTotalsRepository
    {
        public TenderTotalsRepository() : base(DatabaseTable.TenderTotals)
        {
        }

        /// <summary>
        /// Returns the row for the batch and tender pair, or null when that tender has no totals
        /// for the batch.
        /// </summary>
        public TenderTotalsEntity ByBatchNumberAndTenderId(int batchNumber, int tenderId)
        {
            var parameters = new { batchNumber, tenderId };

            var sql = 
            @"SELECT *																																																	
            FROM TenderTotals																												
            WHERE BatchNumber = @batchNumber AND
                  TenderId = @tenderId";

            // Only the first row returned is used if the pair appears more than once.
            dynamic tenderTotalsData = Repository.Query(sql, parameters).FirstOrDefault();

            if (tenderTotalsData != null)
                return new TenderTotalsEntity(tenderTotalsData);
            else
                return null;
        }

		protected override TenderTotalsEntity CreateNew()
		{
            // Every counter and amount starts at zero: the counts of transactions, adjustments,
            // discounts, postings, voids, refunds, attempts and pre-authorisations, and the
            // amounts for tender, surcharge, cash back, tip, tax and gratuity.
            dynamic parameters = new
            {
                batchNumber             = default(int),
                tenderId                = default(int),
                transactionCount        = default(int),
                tenderAmount            = default(decimal),
                surchargeAmount         = default(decimal),
                cashBackAmount          = default(decimal),
                tipAmount               = default(decimal),
                taxAmount               = default(decimal),
                adjustCount             = default(int),
                adjustAmount            = default(decimal),
                tenderDiscCount         = default(int),
                tenderDiscAmount        = default(decimal),
                postToTransCount        = default(int),
                postToTransAmount       = default(decimal),
                postedTransCount        = default(int),
                gratuityAmount          = default(decimal),
                voidCount               = default(int),
                voidAmount              = default(decimal),
                refundCount             = default(int),
                refundAmount            = default(decimal),
                totalAttemptedCount     = default(int),
                preAuthCount            = default(int),
                preAuthAmount           = default(decimal)
			};

			var sql = 
			@"SELECT *																																																	
			FROM TenderTotals																												
			WHERE 1 = 0";

			dynamic newData = Repository.QuerySingle(sql, parameters);

			return new TenderTotalsEntity(newData);
		}
    }
}
