using CyraVel.Data.RMS.Models;
using CyraVel.Activities.Support.Enums;
using CyraVel.Activities.Support.Enums.Eft;
using CyraVel.Activities.Support.Enums.Eft.EdgeLink;
using CyraVel.Activities.Support.DTO.Eft.EdgeLink.Requests;

namespace CyraVel.Activities.Support.DTO.Eft.EdgeLink
{
    /// <summary>
    /// Request side of a terminal exchange; EdgeLinkResult.Create reads Command to pick how the
    /// reply's fields after "result" are mapped.
    /// </summary>
    public class CommandBuilderResult
    {
        public string Command { get; set; }
        public TerminalType CurrentTerminalType { get; set; }
        public TenderActivityResult Result { get; set; }
        public ManagedPayerDataEntity SelectedManagedPayerDataEntity { get; set; }
        public EdgeLinkProcessedTransactionType ProcessedActionType { get; set; }
        public string Amount { get; set; }

        // the command's parameters, as EdgeLink PC takes them
        public string CommandName { get; set; }
        public string MerchantId { get; set; }
        public string TerminalId { get; set; }
        public string BatchNumber { get; set; }
        public string TransactionNumber { get; set; }
        public string OriginalMerchantId { get; set; }
        public string OriginalTransactionNumber { get; set; }
        public string OriginalTransactionDate { get; set; }
        public string OriginalBatchNumber { get; set; }
        public int OriginalTransactionSn { get; set; }
        public string DependentReturn { get; set; }
        public bool UseTokenization { get; set; }
        public string EcommerceType { get; set; }
        public string EdcType { get; set; }
        public string TaxAmount { get; set; }
        public string SubTotalAmount { get; set; }
        public string TipAmount { get; set; }
        public string TotalAmount { get; set; }
        public string ManagedPayerData { get; set; }
        public bool RequiresCustomerSignature { get; set; }
        public bool RequiresMerchantSignature { get; set; }
        public string SignatureFormat { get; set; }
        /// <summary>
        /// The card's track two, where the card was read on the PIN pad.
        /// </summary>
        public string TrackTwo { get; set; }
        /// <summary>
        /// The file EdgeLink PC writes its reply to.
        /// </summary>
        public string OutputFileName { get; set; }

        // a command built as an EdgeLink request: its credentials and action, and its data
        public EdgeLinkRequest EdgeLinkRequest { get; set; }
        public AdjustSaleCommand CommandContract { get; set; }
    }
}
