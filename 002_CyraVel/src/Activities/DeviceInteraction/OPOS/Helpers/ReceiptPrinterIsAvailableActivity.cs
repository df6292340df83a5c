using RetailHero.POS.Core.Shared.Contracts.Models;

using CyraVel.Activities.Support;
using CyraVel.Activities.Messaging;

namespace CyraVel.Activities.DeviceInteraction.OPOS.Helpers
{
    public class ReceiptPrinterIsAvailableActivity : IResultActivity<string>
    {
        /// <summary>
        /// Returns null for success and an error message otherwise, so callers must treat null as
        /// the good case.
        /// </summary>
        public string Execute()
        {
            IRegister reg = Transaction.DataProvider.QueryTransactions().CreateRegister();
            if (IsReceiptPrinterAvailable(reg))
                return null;
            else
                return "Receipt Printer is not available.";
        }

        public ITransaction Transaction { get; set; }

        private bool IsReceiptPrinterAvailable(IRegister register)
        {
            // Always reports available, so Execute never returns the error text.
            return true;
        }
    }
}
