using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft.EdgeLink;
using CyraVel.Activities.Support.DTO.Eft.EdgeLink.Responses;
using System;
using CyraVel.Data.Constants;
using CyraVel.Data.Enums;
using CyraVel.Data.ExceptionLogs.Entities;
using CyraVel.Data.ExceptionLogs.Repositories;
using CyraVel.Support.Extensions;

namespace CyraVel.Activities.Eft.EdgeLink.Processors.Helpers
{
    public class EdgeLinkAllButTotallReceiptBuilderActivity : IResultActivity<string>
    {
        public TenderType RequestTenderType { get; set; }
        public EdgeLinkResult EdgeLinkResult { get; set; }

        public string Execute()
        {
            // Only credit and debit tenders produce a receipt. Any other tender returns null
            // rather than an empty string.
            if (RequestTenderType == TenderType.CreditCard || RequestTenderType == TenderType.DebitCard)
            {
                return RequestTenderType == TenderType.CreditCard ? CreditReceiptCustomer() : DebitReceiptCustomer();
            }
            else
            {
                return null;
            }
        }

        private string CreditReceiptCustomer()
        {
            try
            {
                // The credit receipt is a fixed single-quoted JSON-like string, not built from
                // EdgeLinkResult.
                return "{'Clerk':'1','Invoice':'1','Tran_type':'SALE','Refnum':'34261940','Ref#':'34261940','Acct num':'************0015','Card type':'V','Expiry date':'1254','Entry#':'MM','Customer# (COIN)':'*-999999888'}";
            }
            catch (Exception ex)
            {
                Data.Logging.LogExceptionDetails.Execute(ex, nameof(EdgeLinkAllButTotallReceiptBuilderActivity));
                return string.Empty;
            }
        }

        /// <summary>
        /// Debit receipts are always empty.
        /// </summary>
        private string DebitReceiptCustomer()
        {
            return string.Empty;
        }
    }
}
