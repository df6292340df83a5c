using System.Collections.Generic;

namespace CyraVel.Activities.Support
{
    /// <summary>
    /// The payment options of the POS user the plug-in runs for.
    /// </summary>
    public static class CurrentPOSConfiguration
    {
        public static CyraVelUserConfiguration CyraVelUser { get; } = new CyraVelUserConfiguration();
    }

    public class CyraVelUserConfiguration
    {
        /// <summary>
        /// The receipt options; by default a receipt is required for each card payment.
        /// </summary>
        public List<ReceiptConfiguration> ReceiptSettings { get; } = new List<ReceiptConfiguration> { new ReceiptConfiguration { OptionRequired = "Y" } };

        /// <summary>
        /// "Y" when the card's currency may be converted at the terminal; off by default.
        /// </summary>
        public string DCCEnabled { get; set; } = "N";
    }

    public class ReceiptConfiguration
    {
        /// <summary>
        /// "Y" when the option is required.
        /// </summary>
        public string OptionRequired { get; set; }
    }

    /// <summary>
    /// What the last card payment left for later steps: the card, as the processor encrypted it.
    /// </summary>
    public static class EftResultInfoService
    {
        public static string EncryptedCardData { get; set; }
    }
}
