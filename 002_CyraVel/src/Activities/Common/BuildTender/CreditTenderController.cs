using System.Collections.Generic;
using RetailHero.POS.Core.Shared.Contracts.Models;
using CyraVel.Activities.Support.DTO.Eft;

namespace CyraVel.Activities.Common.BuildTender
{
    /// <summary>
    /// Puts a card tender on a request: the POS tender entry, the invoice number, the retries and
    /// the finished transaction amount as the tendered amount. With the routing id shown, the
    /// invoice number also identifies the transaction at the processor.
    /// </summary>
    public class CreditTenderController : ITenderController
    {
        private readonly bool _usesRoutingId;
        private readonly string _invoiceNumber;
        private readonly ITenderEntry _tenderEntry;
        private readonly int _retryCount;

        public CreditTenderController(bool usesRoutingId, string invoiceNumber, ITenderEntry tenderEntry, int retryCount)
        {
            _usesRoutingId = usesRoutingId;
            _invoiceNumber = invoiceNumber;
            _tenderEntry = tenderEntry;
            _retryCount = retryCount;
        }

        public void Tender(EftRequest eftRequest, Dictionary<RequestedAmountType, decimal?> requestedAmounts)
        {
            eftRequest.Tender = _tenderEntry;
            eftRequest.InvoiceNumber = _invoiceNumber;
            eftRequest.RetryCount = _retryCount;
            eftRequest.TenderedAmount = requestedAmounts[RequestedAmountType.TransactionAmount].GetValueOrDefault();
            if (_usesRoutingId)
            {
                eftRequest.TransactionId = _invoiceNumber;
            }
        }
    }
}
