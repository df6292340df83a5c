/*
 * Reads the cyravel table of payment requests, mostly limited to rows with action code 1 and often
 * to this register's terminal id from ConfigurationDataService. Lookups by order id, tender entry
 * id or criteria return one entity or null, and four of them catch and log every exception and
 * return null, so a failed query looks the same as no match. UpdateTipsPaymentFromTender goes the
 * other way, from cyravel sale rows into the TenderEntry and TipsPayments tables. CreateNew
 * supplies the blank entity, with almost every field null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using CyraVel.Data.Constants;
using CyraVel.Data.Enums;
using CyraVel.DataAccess;
using CyraVel.Data.RMS.Models;
using NWT.SharedLibrary.Logging;
using CyraVel.Data.Services;
using CyraVel.Data.RMS.Criteria;
using RetailHero.POS.Core.Shared.Contracts.Models;

namespace CyraVel.Data.RMS.Repositories
{
    /// <summary>
    /// Repository for cyravel payment-request rows.
    /// </summary>
    public partial class CyraVelRepository : RepositoryBase<CyraVelEntity>, ICyraVelRepository
    {
        public CyraVelRepository() : base(DatabaseTable.CyraVel)
        {
        }

        /// <summary>
        /// The order id column is cast to INTEGER before MAX, so ids compare as numbers: "9" and
        /// "12" give 12, where a text comparison would give 9. Any order id that is not a whole
        /// number makes the cast fail and the query throw.
        /// </summary>
        public int MaxOrderId()
        {
            var sql = "SELECT MAX(CAST(orderid as INTEGER)) as maxorderid FROM cyravel";

            return Repository.ExecuteScalar<int>(sql);
        }

        /// <summary>
        /// Returns the value stored for the 'payment' entry in CyraVelServices.
        /// </summary>
        public string ServiceCall()
        {
            // The name is fixed in the SQL text here, while the overload below binds it as a
            // parameter; both read the value column of the matching row.
            var sql = "SELECT value FROM CyraVelServices WHERE name = 'payment'";

            return Repository.ExecuteScalar<string>(sql);
        }

        /// <summary>
        /// Returns the address stored for the named entry in CyraVelServices, or null without one.
        /// </summary>
        public string ServiceCall(string name)
        {
            // The name is bound as @name, so quotes or other characters in it are compared as
            // plain text.
            var sql = "SELECT value FROM CyraVelServices WHERE name = @name";

            return Repository.ExecuteScalar<string>(sql, new { name });
        }

        /// <summary>
        /// The prefix of this register's gift order ids: its terminal id from the configuration.
        /// </summary>
        public string GetOrderIdPrefix()
        {
            return ConfigurationDataService.Default.GetCyraVelConfiguration().TerminalID;
        }

        /// <summary>
        /// Finds the action code 1 row for the order id. The order id column holds text, so the int
        /// is turned into its decimal string first; 57 becomes "57". An exception from the query is
        /// logged and null returned, the same as when no row matches.
        /// </summary>
        public CyraVelEntity ByOrderId(int orderId)
        {
            var parameters = new { orderid = (string.Empty + orderId).Trim(), actioncode = 1 };

            var sql =
            @"SELECT *
            FROM cyravel
            WHERE (  Actioncode = @actioncode
                 AND OrderId = @orderid
                )";

            try
            {
                dynamic cyraVelData = Repository.Query(sql, parameters).FirstOrDefault();

                if (cyraVelData != null)
                {
                    return new CyraVelEntity(cyraVelData);
                }
            }
            catch (Exception ex)
            {
                LogUtility.LogError(ex);
            }
            return null;
        }


        public CyraVelEntity ByRmsTenderEntryIdAndRequestType(Guid rmsTenderEntryId, RequestType requestType, string lastFour)
        {
            // Besides the tender entry id and request type, the row must carry action code 1, this
            // register's terminal id and the given last four digits; the Guid is passed as its
            // lowercase hyphenated string.
            dynamic parameters = new { rmsTenderEntryId = rmsTenderEntryId.ToString(), requestedServiceType = (int)requestType, actioncode = 1, terminalId = ConfigurationDataService.Default.GetCyraVelConfiguration().TerminalID, accountlastfour = lastFour };

            var sql =
            @"SELECT *
            FROM cyravel
            WHERE (  actioncode = @actioncode
                 AND RMSTenderEntryId = @rmsTenderEntryId
                 AND RequestedServiceType = @requestedServiceType
                 AND TerminalID = @terminalId
                 AND AccountLastFour = @accountlastfour
             )";

            try
            {
                dynamic dynamicData = Repository.Query(sql, parameters);

                // Only a result that is a list with exactly one row gives an entity; no rows and
                // several rows both give null, so several matches are not narrowed down here as
                // they are in ByRmsTenderEntryId.
                var dataItems = dynamicData as IList<dynamic>;

                if (dataItems != null)
                {
                    if (dataItems.Count == 1)
                    {
                        return new CyraVelEntity(dataItems[0]);
                    }
                }
            }
            catch (Exception ex)
            {
                LogUtility.LogError(ex);
            }
            return null;
        }


        /// <summary>
        /// Finds this register's action code 1 row for a tender entry id. A single match is
        /// returned directly; when several match, the one with the smallest numeric order id is
        /// used, reloaded through ByOrderId, which filters on order id and action code only. No
        /// match gives null.
        /// </summary>
        public CyraVelEntity ByRmsTenderEntryId(Guid rmsTenderEntryId)
        {
            var parameters = new { rmsTenderEntryId = (string.Empty + rmsTenderEntryId).Trim(), actioncode = 1, terminalId = ConfigurationDataService.Default.GetCyraVelConfiguration().TerminalID };

            var sql =
            @"SELECT *
            FROM cyravel
            WHERE (  Actioncode = @actioncode
                 AND RMSTenderEntryId = @rmsTenderEntryId
                 AND TerminalID = @TerminalID
                )";

            try
            {
                dynamic dynamicData = Repository.Query(sql, parameters);

                var dataItems = dynamicData as IList<dynamic>;

                if (dataItems != null)
                {
                    if (dataItems.Count == 1)
                    {
                        dynamic cyraVelData = Repository.Query(sql, parameters).FirstOrDefault();

                        if (cyraVelData != null)
                            return new CyraVelEntity(cyraVelData);
                    }
                    else
                    {
                        #region FIX FOR DATABASE CORRUPTION
                        // Starts at int.MaxValue so any real order id replaces it; with rows whose
                        // order ids are "15", "8" and "21" the loop ends at 8. An order id that is
                        // not a number makes Convert.ToInt32 throw, and the catch below logs it
                        // and returns null.
                        var orderId = int.MaxValue;
                        if (dataItems.Count > 1)
                        {
                            foreach (var item in dataItems)
                            {
                                if (Convert.ToInt32(item["orderid"]) < orderId)
                                {
                                    orderId = Convert.ToInt32(item["orderid"]);
                                }
                            }

                            dynamic cyraVelData = ByOrderId(orderId);

                            if (cyraVelData != null)
                                return cyraVelData;
                        }
                        #endregion
                    }
                }
            }
            catch (Exception ex)
            {
                LogUtility.LogError(ex);
            }
            return null;
        }

        /// <summary>
        /// The first record that meets the criteria, or null.
        /// </summary>
        public CyraVelEntity Get(CyraVelCriteria criteria)
        {
            // The criteria object both renders the WHERE clause against the primary table and
            // binds the values that clause refers to, so both calls are given the same table name.
            return FirstOrDefaultWhere(criteria.ToWhere(PrimaryTable), parameters => criteria.SetArguments(PrimaryTable, parameters));
        }

        /// <summary>
        /// Every record that meets the criteria.
        /// </summary>
        public IEnumerable<CyraVelEntity> All(CyraVelCriteria criteria)
        {
            // ToList copies the results into a list before returning, so callers get a
            // materialized collection.
            return AllWhere(criteria.ToWhere(PrimaryTable), parameters => criteria.SetArguments(PrimaryTable, parameters)).ToList();
        }

        /// <summary>
        /// Once the POS has recorded the transaction, each of its approved card sales is taken for
        /// tips: the transaction's tender entry for the sale's amount, not yet tied to a payment,
        /// gets the card's last four digits and the payment's id, and a tips payment row with the
        /// payment's tip.
        /// </summary>
        public void UpdateTipsPaymentFromTender(ITransaction transaction)
        {
            // Payments are matched on check number equal to the POS transaction number and on
            // request type Sale; rows of any other request type are left alone.
            foreach (var payment in All(new CyraVelCriteria { CheckNumber = { Equals = transaction.TransactionNumber }, RequestType = { Equals = (int)RequestType.Sale } }))
            {
                // Only a tender entry with SecureCardId 0 qualifies, and the update below sets it
                // to the payment's id, so two sales of the same amount on one transaction take two
                // different tender entries: a pair of 20.00 sales claims entry A and then entry B.
                var tenderEntryId = Repository.ExecuteScalar<int?>(
                    @"SELECT TOP 1 ID
                    FROM TenderEntry
                    WHERE TransactionNumber = @transactionNumber AND Amount = @amount AND SecureCardId = 0",
                    new { transactionNumber = transaction.TransactionNumber, amount = payment.RequestedAmount });
                // With no free tender entry of that amount the payment is skipped entirely and
                // gets no tips payment row.
                if (tenderEntryId == null)
                {
                    continue;
                }

                // The update runs on its own connection, opened and disposed for this one
                // statement.
                using (var connection = Repository.OpenConnection())
                {
                    Repository.Execute(connection, "UPDATE TenderEntry SET AccountNumberLastFour = @lastFour, SecureCardId = @secureCardId WHERE ID = @tenderEntryId",
                        new { lastFour = payment.AccountLastFour, secureCardId = payment.Id, tenderEntryId });
                }
                // The tips payment row is saved only after the tender entry is tied, keyed by the
                // tender entry's numeric id and the payment's RMS tender entry id, with the
                // payment's tip as its amount.
                new TipsPaymentsEntity { TransactionEntryId = tenderEntryId.Value, TransactionNumber = transaction.TransactionNumber, RmsTenderEntryId = payment.RmsTenderEntryId, TipAmount = payment.Tip }.Save();
            }
        }

        /// <summary>
        /// Returns the order's row only while it is not yet tied to a transaction number or an RMS
        /// tender entry, and only when exactly one row fits; unlike the other order lookups the
        /// action code is not checked. Errors are logged and give null.
        /// </summary>
        public CyraVelEntity ByOrderIdWithUnassignedTransaction(int orderId)
        {
            var parameters = new { orderid = (string.Empty + orderId).Trim() };

            var sql =
            @"SELECT *
            FROM cyravel
            WHERE (OrderId = @orderid)
            AND   (transactionnumber is NULL or transactionnumber = 0)
            AND   (rmstenderentryid is NULL or rmstenderentryid = '00000000-0000-0000-0000-000000000000')";

            try
            {
                dynamic dynamicData = Repository.Query(sql, parameters);

                var dataItems = dynamicData as IList<dynamic>;

                if (dataItems != null)
                {
                    if (dataItems.Count == 1)
                    {
                        dynamic cyraVelData = Repository.Query(sql, parameters).FirstOrDefault();

                        if (cyraVelData != null)
                            return new CyraVelEntity(cyraVelData);
                    }
                }
            }
            catch (Exception ex)
            {
                LogUtility.LogError(ex);
            }
            return null;
        }

        /// <summary>
        /// Starting values for a new payment request: nearly every field null, both receipt print
        /// states at Default, the decimal amounts and counters zero, the transaction marked expired
        /// with an expiry time of 0, and partial approvals off.
        /// </summary>
        protected override CyraVelEntity CreateNew()
		{
            dynamic parameters = new
            {
                 orderId                        = (object)null,
                 actionCode                     = (object)null,
                 totalAmount                    = (object)null,
                 batchNumber                    = (object)null,
                 pos_TransactionID              = (object)null,
                 tenderTypeId                   = (object)null,
                 terminalId                     = (object)null,
                 posUserId                      = (object)null,
                 merchantId                     = (object)null,
                 transactionStatus              = (object)null,

                 retrievalReferenceNumber       = (object)null,
                 accountToken                   = (object)null,
                 cardInputType                  = (object)null,
                 accountLastFour                = (object)null,
                 creditProcessorName            = (object)null,
                 encryptedCardData              = (object)null,

                 returnTransactionId            = (object)null,

                 cashBackAmount                 = (object)null,
                 requestedServiceType           = (object)null,
                 approvalCode                   = (object)null,
                 authorizedAmountLeft           = (object)null,
                 tipAmount					    = (object)null,
                 gratuityAmount                 = (object)null,
                 entryMethod                    = (object)null,
                 promoAmt                       = (object)null,
                 promoDesc                      = (object)null,
                 promoAmt2                      = (object)null,
                 promoAmt3                      = (object)null,
                 promoAmt4                      = (object)null,
                 promoDesc2                     = (object)null,
                 promoDesc3                     = (object)null,
                 promoDesc4                     = (object)null,
                 autoCapture                    = (object)null,
                 doNotPrintAndSettle            = (object)null,
                 accountHolder                  = (object)null,
                 newPaymentApp                  = (object)null,
                 rmsTenderEntryId               = (object)null,

                 emvResponse                    = (object)null,

                 responseType                   = default(string),
                 responseDescription            = default(string),
                 responseCode                   = default(string),

                 voided                         = default(string),
                 PrintedCustomerReceipt         = (int)ReceiptPrintStatus.Default,
                 PrintedMerchantReceipt         = (int)ReceiptPrintStatus.Default,

                 posPaymentId                   = (object)null,
                 prnNumber                      = (object)null,
                 accountTokenPreference         = (object)null,
                 expirationDate                 = (object)null,
                 debitCardPin                   = (object)null,
                 transactionNumber              = (object)null,
                 flags                          = (object)null,
                 rmsTenderEntryIdVoid           = (object)null,
                 dateTime                       = (object)null,
                 timeZone                       = (object)null,
                 GMT                            = default(DateTime),
                 cvdPresenceIndicator           = (object)null,
                 transactionIdentifier          = (object)null,
                 stan                           = (object)null,
                 track1                         = (object)null,

                 minimumPaymentDue              = default(decimal),

                 authAmountBeforeBalanceInquiry = default(decimal),
                 recalNum                       = default(decimal),

                 fsaAmount                      = default(decimal),

                 surchargeAmount                = default(decimal),

                 secEcomValidationIndicator     = (object)null,
                 visabandCertificate            = (object)null,
                 batchSequence                  = default(int),

                 serviceCode                    = (object)null,

                 originalApprovalCode           = (object)null,
                 voidBatchSequence              = (object)null,
                 authMethod                     = default(int),

                 mobileId1                      = default(string),

                 verificationStatus             = default(int),

                 signatureCaptureStatus         = default(int),

                 safhostCodeAdditionalInfo      = default(string),
                 safhostCreditDebitType         = default(string),
                 safhostExpiryDate              = default(string),
                 safhostHostFileNoIndicator     = default(char),
                 safhostHostResponseCode        = default(string),
                 safhostLocalDateTime           = default(string),
                 safhostMaintenanceMessage      = default(string),
                 safhostOfflineIndicator        = default(char),
                 safhostOfflineSafDollarAmount  = default(string),
                 safhostOfflineSafLimitDollar   = default(string),
                 safhostOfflineSafLimitNumber   = default(string),
                 safhostOfflineSafNumber        = default(string),
                 safhostOriginalAuthorizationNo = default(string),
                 safhostOriginalDate            = default(string),
                 safhostProcessingMode          = default(char),
                 safhostRefusalReason           = default(string),
                 safL2Iso                       = default(string),
                 surchargeCategory              = default(int),
                 transactionexpired             = true,
                 transactionexpiredtime         = 0,
                 AllowPartialApprovals          = false
			};

			var sql = 
			@"SELECT *																																																	
			FROM cyravel																												
			WHERE 1 = 0";

			dynamic newData = Repository.QuerySingle(sql, parameters);

			return new CyraVelEntity(newData);
		}
    }
}
