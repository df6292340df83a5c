using CyraVel.Activities.DataInteraction;
using CyraVel.Activities.Eft.EdgeLink.Processors.Helpers;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Activities.Support.DTO.Eft.EdgeLink;

namespace CyraVel.Activities.Eft.EdgeLink.Processors
{
    /// <summary>
    /// Runs a request's EdgeLink commands. An approved payment gets its card receipt and is
    /// recorded as a CyraVel row.
    /// </summary>
    public class EdgeLinkRequestActivity : IEdgeLinkActivity
    {
        public EftRequest EftRequest { get; set; }

        public EdgeLinkResult Execute()
        {
            var result = EdgeLinkActivityFactory.Create(EftRequest).Execute();
            result.OriginalRequest = EftRequest;
            result.RequestType = EftRequest.RequestType;

            if (result.ApprovalResponseText == "APPROVED" || result.ApprovalResponseText == "APPROVED PARTIAL")
            {
                result.CardReceipt = new EdgeLinkCompleteReceiptBuilderActivity { RequestTenderType = EftRequest.TenderType, EdgeLinkResult = result }.Execute();
                new CyraVelEntityFromEdgeLinkResultActivity { EdgeLinkResult = result }.Execute().Save();
            }

            return result;
        }
    }
}
