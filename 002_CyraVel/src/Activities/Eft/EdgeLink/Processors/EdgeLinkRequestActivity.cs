using CyraVel.Activities.DataInteraction;
using CyraVel.Activities.Eft.EdgeLink.Processors.Helpers;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Activities.Support.DTO.Eft.EdgeLink;
using CyraVel.Data.Enums;

namespace CyraVel.Activities.Eft.EdgeLink.Processors
{
    /// <summary>
    /// Runs a request's EdgeLink commands. An approved payment gets its card receipt and is
    /// recorded as a CyraVel row; an approved sale's card is kept on file where the settings say.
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
                if (EftRequest.PaymentType == PaymentType.Sale)
                {
                    new SaveManagedPayerDataEntityActivity { EftRequest = EftRequest, EdgeLinkResult = result }.Execute();
                }
                new CyraVelEntityFromEdgeLinkResultActivity { EdgeLinkResult = result }.Execute().Save();
            }

            return result;
        }
    }
}
