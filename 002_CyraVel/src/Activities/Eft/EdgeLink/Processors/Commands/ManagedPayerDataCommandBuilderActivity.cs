using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Activities.Support.DTO.Eft.EdgeLink;

namespace CyraVel.Activities.Eft.EdgeLink.Processors.Commands
{
    public class ManagedPayerDataCommandBuilderActivity : CommandBuilderActivity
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

        private string BuildManagedPayerData()
        {
            return null;
        }

        public EftRequest EftRequest { get; set; }
    }
}
