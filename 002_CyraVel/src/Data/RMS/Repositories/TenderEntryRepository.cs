/*
 * Looks up TenderEntry rows by account holder; by transaction number together with description,
 * account holder or last four digits; by criteria; and by payment method with card type and swipe
 * state. The two public card-type queries share one private method that joins Tender to pick the
 * tender types. CreateNew gives the blank entry.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data.SqlClient;
using CyraVel.DataAccess;
using CyraVel.Data.Enums;
using CyraVel.Data.RMS.Models;
using CyraVel.Data.RMS.Criteria;

namespace CyraVel.Data.RMS.Repositories
{
    public class TenderEntryRepository : RepositoryBase<TenderEntryEntity>, ITenderEntryRepository
    {
        public TenderEntryRepository() : base(DatabaseTable.TenderEntry)
        {
        }

        /// <summary>
        /// Returns the first entry with that account holder across all transactions, or null.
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
        /// Returns every entry on the transaction with exactly that description.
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
        /// Like ByAccountHolder but limited to one transaction: the first matching entry, or null.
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
        /// Matches the AccountNumberLastFour column, the one UpdateTipsPaymentFromTender in
        /// CyraVelRepository writes; gives the first match or null.
        /// </summary>
        public TenderEntryEntity ByTransactionNumberAndAccountLastFour(int transactionNumber, string accountLastFour)
        {
            var parameters = new { transactionNumber, accountLastFour };

            var sql = 
            @"SELECT *																																																	
            FROM TenderEntry																												
            WHERE TransactionNumber = @transactionNumber AND
                  AccountNumberLastFour = @accountLastFour";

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
            // The criteria render the WHERE clause and bind its values against the same primary
            // table.
            return FirstOrDefaultWhere(criteria.ToWhere(PrimaryTable), parameters => criteria.SetArguments(PrimaryTable, parameters));
        }

        /// <summary>
        /// The entries taken on the tender whose cards were credit cards; with track 2 only the
        /// swiped ones, which carry the card's last four digits.
        /// </summary>
        public IEnumerable<TenderEntryEntity> GetTenderEntriesByPaymentMethodTypeMagneticTransInfoTracksAccountTypeCredit(string paymentMethodType, MagneticTransInformationTracks tracks, AccountType accountType)
        {
            // Both wrappers pass the account type through unchanged, so the tenders chosen depend
            // on accountType, not on which wrapper is called.
            return ByPaymentMethodTypeTracksAccountType(paymentMethodType, tracks, accountType);
        }

        /// <summary>
        /// The entries taken on the tender whose cards were debit cards; with track 2 only the
        /// swiped ones.
        /// </summary>
        public IEnumerable<TenderEntryEntity> GetTenderEntriesByPaymentMethodTypeMagneticTransInfoTracksAccountTypeDebit(string paymentMethodType, MagneticTransInformationTracks tracks, AccountType accountType)
        {
            return ByPaymentMethodTypeTracksAccountType(paymentMethodType, tracks, accountType);
        }

        /// <summary>
        /// A credit account is taken on a credit/debit or credit only tender, a debit account on a
        /// credit/debit or debit tender.
        /// </summary>
        private IEnumerable<TenderEntryEntity> ByPaymentMethodTypeTracksAccountType(string paymentMethodType, MagneticTransInformationTracks tracks, AccountType accountType)
        {
            // Credit picks tender types Credit (credit/debit) and CreditOnly, and any other
            // account type picks Credit and Debit. swipedOnly is true only for Track2: with Track2
            // and Credit, an entry counts only if it is on a credit/debit or credit-only tender
            // and has a non-null AccountNumberLastFour.
            var parameters = new
            {
                paymentMethodType,
                swipedOnly = tracks == MagneticTransInformationTracks.Track2,
                creditDebit = (int)TenderType.Credit,
                accountTender = (int)(accountType == AccountType.Credit ? TenderType.CreditOnly : TenderType.Debit)
            };

            // The inner join keeps only entries whose tender row exists. When swipedOnly is false
            // the last clause always holds, so entries without last four digits are kept too.
            var sql =
            @"SELECT TenderEntry.*
            FROM TenderEntry
            INNER JOIN Tender ON Tender.TenderId = TenderEntry.TenderID
            WHERE TenderEntry.Description = @paymentMethodType AND
                  Tender.AdditionalDetailType IN (@creditDebit, @accountTender) AND
                  (@swipedOnly = 0 OR TenderEntry.AccountNumberLastFour IS NOT NULL)";

            return Repository.Query<TenderEntryEntity>(sql, parameters);
        }

		protected override TenderEntryEntity CreateNew()
		{
            // The tender id, the amount, the postback values and the swiped flag start at zero.
            dynamic parameters = new
            {
                tenderId                = default(int),
                amountTendered          = default(decimal),
                postbackResult          = default(int),
                postbackNumber          = default(decimal),
                swiped                  = default(int),
                rmsTenderEntryId        = default(Guid)
			};

			var sql = 
			@"SELECT *																																																	
			FROM TenderEntry																												
			WHERE 1 = 0";

			dynamic newData = Repository.QuerySingle(sql, parameters);

			return new TenderEntryEntity(newData);
		}
    }
}
