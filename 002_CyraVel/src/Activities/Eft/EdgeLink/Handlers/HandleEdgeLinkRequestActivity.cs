/*
 * Passes a POS payment request to the EdgeLink request handler from the activity factory, logs the
 * request type and tender code before the call and the returned status after it, and converts the
 * EdgeLink result to an EftResult. All of this runs only when the current user's first receipt
 * setting has OptionRequired "Y"; otherwise no request is sent and the caller receives null.
 */
using Microsoft.PointOfService;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Activities.Support.Enums;
using CyraVel.Data.Enums;
using System.Linq;
using CyraVel.Activities.Support.DTO.Eft.EdgeLink;

namespace CyraVel.Activities.Eft.EdgeLink.Handlers
{
    public class HandleEdgeLinkRequestActivity : IEftResultActivity
    {
        private EftRequest _eftRequest;

        public EftResult Execute()
        {
            if (!RuleReceiptRequired())
            {
                // Null is returned rather than an EftResult with a status.
                return null;
            }

            Log.LogDebugMessage("Message", string.Format("POS Request: RequestType - {0}, TenderCode - {1}",
                _eftRequest.RequestType,
                _eftRequest.TenderCode));
            
            var activity =
                ApplicationController.GetInstance().GetActivityFactory().BuildHandleEdgeLinkRequestActivity();
            activity.EftRequest = _eftRequest;
            var edgeLinkResult = activity.Execute();
            
            Log.LogDebugMessage("Message", string.Format("ResponseCode: {0}",
                edgeLinkResult.Status));
            
            return Refract.Create<EdgeLinkResult, EftResult>(edgeLinkResult);
        }

        public EftRequest EftRequest
        {
            get
            {
                return _eftRequest;
            }

            set 
            {
                _eftRequest = value;
            }
        }

        private bool RuleReceiptRequired()
        {
            // Only the first receipt setting is checked, and First throws
            // InvalidOperationException when the user has none.
            var receiptConfiguration =
                CurrentPOSConfiguration.CyraVelUser.ReceiptSettings.First();

            return receiptConfiguration.OptionRequired == "Y";
        }
    }
}
