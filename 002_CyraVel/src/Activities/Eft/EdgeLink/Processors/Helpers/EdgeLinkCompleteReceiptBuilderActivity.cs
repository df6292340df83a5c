using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft.EdgeLink;
using CyraVel.Data.Enums;

namespace CyraVel.Activities.Eft.EdgeLink.Processors.Helpers
{
    /// <summary>
    /// Receipt text for a completed EdgeLink request. Set both properties before calling Execute.
    /// </summary>
    public class EdgeLinkCompleteReceiptBuilderActivity : IResultActivity<string>
    {
        public TenderType RequestTenderType { get; set; }

        public EdgeLinkResult EdgeLinkResult { get; set; }

        public string Execute()
        {
            return null;
        }
    }
}
