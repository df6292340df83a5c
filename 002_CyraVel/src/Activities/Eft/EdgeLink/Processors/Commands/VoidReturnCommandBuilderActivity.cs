/*
 * Builds the VOID command that refers to an earlier transaction, carrying the original merchant,
 * transaction number, date, batch and sequence number from the EftRequest. The tendered amount is
 * sent as amount, subtotal and total, with tip and tax at "0.00", limited to a fixed list of EDC
 * types. Its own payer data is null; in the factory chain a separate managed payer data command
 * follows it.
 */
using System;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Activities.Support.DTO.Eft.EdgeLink;

namespace CyraVel.Activities.Eft.EdgeLink.Processors.Commands
{
    public class VoidReturnCommandBuilderActivity : CommandBuilderActivity
    {
        public override CommandBuilderResult Execute()
        {
              return new CommandBuilderResult()
              {
                   CommandName= "VOID",
                   Amount = this.FormatAmount(this.EftRequest.TenderedAmount),
                   OutputFileName = this.OutputFileName,
                   MerchantId = this.EftRequest.MerchantId,
                   EcommerceType = String.Empty,
                   OriginalMerchantId = this.EftRequest.OriginalMerchantId,
                   OriginalTransactionNumber = this.EftRequest.OriginalTransactionNo,
                   OriginalTransactionDate = this.EftRequest.OriginalTransactionDate,
                   OriginalBatchNumber =this.EftRequest.OriginalBatchNo,
                   OriginalTransactionSn = this.EftRequest.OriginalTransactionSequenceNumber,
                   TerminalId = this.EftRequest.TerminalId,
                   ManagedPayerData = this.BuildManagedPayerData(),
                   TransactionNumber = this.EftRequest.LastRequest.TransactionNo,
                   UseTokenization = this.ShouldUseTokenization(),
                   TotalAmount = this.FormatAmount(this.EftRequest.TenderedAmount),
                   SubTotalAmount = this.FormatAmount(this.EftRequest.TenderedAmount),
                   TipAmount="0.00",
                   TaxAmount = "0.00",
                   EdcType = "01,03,05,06,12"
            };     
        }
        private string BuildManagedPayerData()
        {
            return null;
        }
        /// <summary>
        /// Must be set, with a LastRequest, before Execute.
        /// </summary>
        public EftRequest EftRequest { get; set; }
    }
}
