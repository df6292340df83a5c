/*
 * Builds the MANAGED_PAYER_DATA command that follows a payment in the EdgeLink chain, with EdcType
 * "00" and the request's amount, merchant, terminal and original-transaction fields. As a
 * dependent builder it receives the previous step's result through BaseEdgeLinkResult before
 * Execute runs, and puts the account id found there into its payer data.
 */
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Activities.Support.DTO.Eft.EdgeLink;

namespace CyraVel.Activities.Eft.EdgeLink.Processors.Commands
{
    public class ManagedPayerDataCommandBuilderActivity : CommandBuilderActivity, IDependentEdgeLinkCommandBuilderActivity
    {
        public override CommandBuilderResult Execute()
        {
            return new CommandBuilderResult()
            {
                 EdcType = "00",
                 Amount = this.FormatAmount(this.EftRequest.TenderedAmount),
                 OutputFileName = this.OutputFileName,
                 CommandName = "MANAGED_PAYER_DATA",
                 MerchantId = this.EftRequest.MerchantId,
                 ManagedPayerData = this.BuildManagedPayerData(),
                 OriginalMerchantId = this.EftRequest.OriginalMerchantId,
                 OriginalTransactionNumber = this.EftRequest.OriginalTransactionNo,
                 OriginalTransactionDate = this.EftRequest.OriginalTransactionDate,
                 OriginalBatchNumber =this.EftRequest.OriginalBatchNo,
                 OriginalTransactionSn = this.EftRequest.OriginalTransactionSequenceNumber,
                 TerminalId = this.EftRequest.TerminalId,
                 TransactionNumber = this.EftRequest.LastRequest.TransactionNo,
                 UseTokenization = this.ShouldUseTokenization(),
            };
        }

        /// <summary>
        /// The customer and the card of the payment the command follows, as EdgeLink PC keeps
        /// payer data; no card without an earlier result.
        /// </summary>
        private string BuildManagedPayerData()
        {
            // CustomerId goes in without escaping; e.g. CustomerId 42 and XCAccountId "abc" give
            // "<CustomerId>42</CustomerId><AccountId>abc</AccountId>".
            var payerData = $"<CustomerId>{this.EftRequest.CustomerId}</CustomerId>";
            if (this.BaseEdgeLinkResult != null && !string.IsNullOrEmpty(this.BaseEdgeLinkResult.XCAccountId))
            {
                payerData += $"<AccountId>{System.Security.SecurityElement.Escape(this.BaseEdgeLinkResult.XCAccountId)}</AccountId>";
            }
            return payerData;
        }

        public EftRequest EftRequest { get; set; }

        /// <summary>
        /// Set by EdgeLinkActivity before Execute; when it is null or has no XCAccountId, only the
        /// customer element is sent.
        /// </summary>
        public EdgeLinkResult BaseEdgeLinkResult { get; set; }
    }
}
