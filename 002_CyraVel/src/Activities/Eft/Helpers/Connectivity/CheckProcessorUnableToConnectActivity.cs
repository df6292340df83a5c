using System.Linq;
using CyraVel.Activities.Properties;
using CyraVel.Activities.Support;

namespace CyraVel.Activities.Eft.Helpers.Connectivity
{
    public class CheckProcessorUnableToConnectActivity : IResultActivity<bool>
    {
        public string PaymentProcessorResultDescription { get; set; }

        /// <summary>
        /// What a processor answers when it cannot be reached.
        /// </summary>
        private string[] resultDescriptions = { Resources.EdgeLinkPcUnableToConnectDescriptionText };

        /// <summary>
        /// True when the processor's description contains any known unable-to-connect text. A null
        /// description gives false.
        /// </summary>
        public bool Execute() => resultDescriptions.Any(description => PaymentProcessorResultDescription != null && PaymentProcessorResultDescription.Contains(description));
    }
}
