using System.Collections.Generic;
using CyraVel.Activities.Properties;
using CyraVel.Configuration;

namespace CyraVel.Activities.Eft.StoreAndForward.StateManagement
{
    /// <summary>
    /// The merchant that offline payments are taken for.
    /// </summary>
    public static class StoreAndForwardStateManager
    {
        /// <summary>
        /// An offline receipt is headed as such, ends with the merchant's name, and goes to the
        /// receipt printer of the settings.
        /// </summary>
        public static StoreAndForwardMerchant GetMerchant()
        {
            return new StoreAndForwardMerchant
            {
                MerchantHeader = Resources.StoreAndForwardOfflineReceiptText,
                MerchantFooter = CyraVelConfiguration.MerchantProfileName,
                PrintDestinations = new List<string> { CyraVelConfiguration.OposPrinterName }
            };
        }
    }

    public class StoreAndForwardMerchant
    {
        public string MerchantHeader { get; set; }

        public string MerchantFooter { get; set; }

        public List<string> PrintDestinations { get; set; }
    }
}
