using System.Collections.Generic;
using System.Linq;
using CyraVel.Activities.Common.BuildTender;
using CyraVel.Activities.Eft.Requests.Builders;
using CyraVel.Activities.Eft.Requests.Helpers;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Configuration;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Data.Enums;
using Tender = CyraVel.Activities.Support.DTO.Configuration.Tender;
using RetailHero.POS.Core.Shared.Contracts.Models;
using RetailHero.POS.Core.Shared.Enumerations;

namespace CyraVel.Activities.Eft.Requests
{
    public partial class EftRequestConversionActivity : IResultActivity<LinkedList<EftRequest>>
    {
        #region Builder Setup

        public bool ConnectionIsOnline { get; set; }

        /// <summary>
        /// Tenders configured for this conversion. Each tender entry yields one request per tender,
        /// so the list must be set before Execute runs.
        /// </summary>
        private LinkedList<Tender> _tenders;

        private bool HasValidationErrors { get; set; }

        public LinkedList<ITenderEntry> TenderEntryCollection { get; set; }

        public ITransaction Transaction { get; set; }

        public ITenderEntry TenderEntry { get; set; }

        #endregion

        /// <summary>
        /// This activity builds an EftRequest for every TenderEntry in the transaction.
        /// Its purpose is to handle multiple tender entries on a single RMS Transaction and for converting those tender entries to
        /// a useful request to RBS.
        /// Multiple tenders are necessary for converting a RMS request to an RBS request as RBS will not accept more than one
        /// returnProcessorData in a request.
        /// </summary>
        /// <returns></returns>
        public LinkedList<EftRequest> Execute()
        {
            // The requests are built lazily and all created here in one pass, so validation and
            // builders run inside Execute.
            return new LinkedList<EftRequest>(CreatedEftRequests());
        }

        private IEnumerable<EftRequest> CreatedEftRequests()
        {
            // Yields tender entries times tenders requests, in entry order. An empty collection
            // gives an empty list.
            foreach (var tenderEntry in TenderEntryCollection)
            {
                foreach (var tender in _tenders)
                {
                    var eftRequest = new EftRequest();
                    eftRequest.PaymentMethod = GetPaymentMethodFromCardNumber(tenderEntry);                    
                    // In a return transaction a keyed-in card is treated as swiped.
                    if (Transaction.TransactionType == TransactionType.Return)
                        eftRequest.PaymentMethod = PaymentMethod.Swiped;

                    eftRequest.MerchantId = tender.MerchantId;
                    eftRequest.PaymentType = tender.PaymentType;

                    // A request that fails validation is still yielded, with only the payment
                    // method, merchant id and payment type set.
                    ValidationHandler(eftRequest);
                    if (!HasValidationErrors)
                    {
                        // The sync step runs before the base builder, so the base builder works on
                        // the synced request.
                        var syncRmsTender = new SyncRmsTenderPostConversionActivity();
                        syncRmsTender.TenderEntry = tenderEntry;
                        syncRmsTender.Transaction = Transaction;
                        eftRequest = syncRmsTender.Execute(eftRequest);
                        var builder = new BuildBaseEftRequestActivity();
                        builder.ConnectionIsOnline = ConnectionIsOnline;
                        eftRequest = builder.Execute(eftRequest, tenderEntry);
                    }
                    yield return eftRequest;
                }
            }
        }

        /// <summary>
        /// Keeps the requests whose payment method matches the current tender entry's card. If none
        /// match, one request is built from the first tender.
        /// </summary>
        private LinkedList<EftRequest> CreateEftRequests(LinkedList<EftRequest> eftRequests)
        {
            var retVal = new LinkedList<EftRequest>(eftRequests.Where(p => p.PaymentMethod == GetPaymentMethodFromCardNumber(TenderEntry)));
            if (retVal.Count <= 0)
            {
                // First() throws when there are no tenders.
                var firstValidTender = _tenders.First();
                var builder = new BuildBaseEftRequestActivity();
                builder.ConnectionIsOnline = ConnectionIsOnline;
                retVal.AddFirst(new EftRequest
                {
                    MerchantId = firstValidTender.MerchantId,
                    PaymentMethod = GetPaymentMethodFromCardNumber(TenderEntry),
                    PaymentType = firstValidTender.PaymentType
                });
                // The unbuilt placeholder stays in the list, and the built request is put in front
                // of it, so the list ends up with two entries.
                retVal.AddFirst(builder.Execute(retVal.First.Value, TenderEntry));
            }
            return retVal;
        }
    }
}
