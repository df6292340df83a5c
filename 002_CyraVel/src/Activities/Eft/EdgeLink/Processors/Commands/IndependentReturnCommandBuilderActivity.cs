/*
 * Builds the RETURN command for a return made without reference to an earlier transaction, marked
 * DependentReturn "0" and limited to a fixed list of EDC types. It copies the same
 * original-transaction and terminal fields from the EftRequest as the other builders and sends the
 * tendered amount as Amount and TotalAmount. When the UseManagedPayerData parameter is true it
 * also attaches address and card-presence data.
 */
using System;
using System.Linq;
using System.Text;
using CyraVel.Activities.Common.BuildTender;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Activities.Support.DTO.Eft.EdgeLink;

namespace CyraVel.Activities.Eft.EdgeLink.Processors.Commands
{
    public class IndependentReturnCommandBuilderActivity : CommandBuilderActivity
    {
        public override CommandBuilderResult Execute()
        {
            var result= new CommandBuilderResult()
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
                 DependentReturn = "0",
                 EdcType = "01,03,05,06,12",
                 SubTotalAmount = "0.00",
                 TaxAmount = "0.00",
                 TipAmount = "0.00",
                 TotalAmount = this.FormatAmount(this.EftRequest.TenderedAmount)      
            };
            if (this.UseManagedPayerData())
            {
                result.ManagedPayerData =this.BuildManagedPayerData();
            }
            return result;
        }
        private bool UseManagedPayerData()
        {
            // bool.Parse accepts only "true" or "false" in any letter case; a missing or other
            // value throws rather than defaulting to false.
            return bool.Parse(this.GetParameter("UseManagedPayerData"));
        }

        private string BuildManagedPayerData()
        {
            var DataBuilder= new StringBuilder();
            // SecurityElement.Escape turns XML special characters into entities, so "5 A&B St"
            // becomes "5 A&amp;B St"; a null address gives null and so an empty element.
            // CardPresent is driven by whether the payment method is anything other than Keyed.
            DataBuilder.Append(
                $"<AVSStreet>{System.Security.SecurityElement.Escape(this.EftRequest.CustomerAddress) ?? default(String)}</AVSStreet>" +
                $"<AVSZip>{System.Security.SecurityElement.Escape(this.EftRequest.CustomerPostalCode) ?? default(String)}</AVSZip>" +
                $"<CardPresent>{this.Value01(this.EftRequest.PaymentMethod != PaymentMethod.Keyed)}</CardPresent>"
                );

            return DataBuilder.ToString();
        }

        public EftRequest EftRequest { get; set; }
    }
}
