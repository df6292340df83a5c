using CyraVel.Data.RMS.Models;
using CyraVel.Activities.Support.Enums;
using CyraVel.Activities.Support.Enums.Eft;
using CyraVel.Activities.Support.Enums.Eft.EdgeLink;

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
        public decimal Amount { get; set; }
    }
}
