/*
 * Builds the RETURN command for a return tied to an earlier transaction. It marks DependentReturn
 * "1" and passes the original merchant, transaction number, date, batch and sequence number from
 * the EftRequest. The tendered amount, formatted by the base class, is both Amount and
 * TotalAmount, while subtotal, tax and tip are sent as "0.00".
 */
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Activities.Support.DTO.Eft.EdgeLink;

namespace CyraVel.Activities.Eft.EdgeLink.Processors.Commands
{
    public class DependentReturnCommandBuilderActivity : CommandBuilderActivity
    {
        public override CommandBuilderResult Execute()
        {
            return new CommandBuilderResult()
            {
                 Amount = this.FormatAmount(this.EftRequest.TenderedAmount),
                 OutputFileName = this.OutputFileName,
                 CommandName = "RETURN",
                 MerchantId = this.EftRequest.MerchantId,
                 OriginalMerchantId = this.EftRequest.OriginalMerchantId,
                 OriginalTransactionNumber = this.EftRequest.OriginalTransactionNo,
                 OriginalTransactionDate = this.EftRequest.OriginalTransactionDate,
                 OriginalBatchNumber =this.EftRequest.OriginalBatchNo,
                 OriginalTransactionSn = this.EftRequest.OriginalTransactionSequenceNumber,
                 TerminalId = this.EftRequest.TerminalId,
                 TransactionNumber = this.EftRequest.LastRequest.TransactionNo,
                 UseTokenization = this.ShouldUseTokenization(),
                 DependentReturn = "1",
                 SubTotalAmount = "0.00",
                 TaxAmount = "0.00",
                 TipAmount = "0.00",
                 TotalAmount = this.FormatAmount(this.EftRequest.TenderedAmount),
             };
        }

        private string ManagedPayerData()
        {
            return null;
        }

        private string Deletokenization()
        {
            return null;
        }
        /// <summary>
        /// Must be set before Execute, with a non-null LastRequest, since the command reads both.
        /// </summary>
        public EftRequest EftRequest { get; set; }
    }
}
