/*
 * Builds the text of a store-and-forward card receipt. The merchant's header, footer and print
 * destinations from StoreAndForwardStateManager wrap one non-reprint PrintReceiptActivity for the
 * card read, and PrintData renders the whole receipt as one string.
 */
using CyraVel.Activities.ApplicationActions.Print;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.DeviceInteraction;
using CyraVel.Activities.Eft.StoreAndForward.StateManagement;

namespace CyraVel.Activities.Eft.StoreAndForward.Helpers
{
    public class StoreAndForwardReceiptBuilderActivity : IResultActivity<string>
    {
        public string Execute()
        {
            var lMerchant = StoreAndForwardStateManager.GetMerchant();
            var lPrintData = new PrintData
            {
                Header = lMerchant.MerchantHeader,
                Footer = lMerchant.MerchantFooter,
                DestinationBeans = lMerchant.PrintDestinations,
                BuilderActivities = {new PrintReceiptActivity{Reprint = false, CardReadResponse = CardReadResponse}}
            };

            return lPrintData.ToStringData();
        }

        /// <summary>
        /// Set this before Execute; it is handed unchanged to the receipt activity.
        /// </summary>
        public IngenicoCardReadResponse CardReadResponse { get; set; }
    }
}
