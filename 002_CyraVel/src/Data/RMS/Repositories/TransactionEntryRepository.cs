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
        /// <summary>
        /// The lookup code CreateTipItemActivity gives the tip item.
        /// </summary>
        private const string TipItemLookupCode = "TIP        ";

        private int originalTransactionNumber;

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
        /// Adds the tip to the transaction as an entry of the tip item, the processor's reference
        /// in its comment; null when the store has no active tip item. The transaction is kept as
        /// the original that the reads below work on.
        /// </summary>
        public TransactionEntryEntity UpdateTransactionEntryTip(TransactionData transactionData, decimal tipAmount, string reference)
        {
            var tipItem = new ItemRepository().ActiveByLookupCode(TipItemLookupCode);
            if (tipItem == null)
                return null;

            var tipEntry = new TransactionEntryEntity
            {
                TransactionNumber = transactionData.Id,
                StoreId = transactionData.RetailLocationId,
                ItemId = tipItem.Id,
                FullPrice = tipAmount,
                Price = tipAmount,
                Quantity = 1,
                Comment = reference
            };
            tipEntry.Save();
            originalTransactionNumber = transactionData.Id;
            return tipEntry;
        }

        /// <summary>
        /// The id of the tender totals of the original transaction's batch for the tender of its
        /// card payment.
        /// </summary>
        public int? ReadOriginalHeaderIdForTender()
        {
            return new ItemRepository().ReadOriginalHeaderIdForTenderTotals(originalTransactionNumber);
        }

        public TenderTotalsEntity ReadOriginalTenderTotals(int headerId)
        {
            return Repository.Query<TenderTotalsEntity>("SELECT * FROM TenderTotals WHERE ID = @headerId", new { headerId }).FirstOrDefault();
        }

        /// <summary>
        /// Saves the totals and gives their id.
        /// </summary>
        public int? WriteTenderCardTotals(TenderTotalsEntity tenderTotals)
        {
            tenderTotals.Save();
            return tenderTotals.Id;
        }

        /// <summary>
        /// The original transaction's card payment entry on the tender of the totals; null when
        /// there is none.
        /// </summary>
        public TenderEntryEntity ReadTenderEntryByOriginalHeaderId(int headerId)
        {
            var sql =
            @"SELECT TenderEntry.*
            FROM TenderEntry
            INNER JOIN TenderTotals ON TenderTotals.TenderID = TenderEntry.TenderID
            WHERE TenderTotals.ID = @headerId AND TenderEntry.TransactionNumber = @originalTransactionNumber AND TenderEntry.SecureCardId <> 0";

            return Repository.Query<TenderEntryEntity>(sql, new { headerId, originalTransactionNumber }).FirstOrDefault();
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
