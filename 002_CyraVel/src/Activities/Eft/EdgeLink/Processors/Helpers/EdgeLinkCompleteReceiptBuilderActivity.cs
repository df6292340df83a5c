using System.Globalization;
using CyraVel.Activities.Properties;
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

        /// <summary>
        /// The card receipt with the approved amount as its total; a tender without a card receipt
        /// gives null.
        /// </summary>
        public string Execute()
        {
            var receipt = new EdgeLinkAllButTotalReceiptBuilderActivity { RequestTenderType = RequestTenderType, EdgeLinkResult = EdgeLinkResult }.Execute();
            if (receipt == null)
            {
                return null;
            }

            return receipt + string.Format(CultureInfo.InvariantCulture, Resources.ApprovedAmountFormattedReceiptText, EdgeLinkResult.ApprovedAmount);
        }
    }
}
