using System.Linq;
using RetailHero.POS.Core.Shared.Contracts.Models;

using CyraVel.Activities.Support;
using CyraVel.Configuration;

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

        /// <summary>
        /// The printer the register's receipt printer is assigned to, or the OPOS printer of the
        /// settings, must be found through POS for .NET.
        /// </summary>
        private bool IsReceiptPrinterAvailable(IRegister register)
        {
            var receiptPrinter = register.Devices.Values.FirstOrDefault(device => device.Name == "Receipt Printer" && !device.AssignmentDetails.IsEmpty);
            var printerName = receiptPrinter != null ? (string)receiptPrinter.AssignmentDetails : CyraVelConfiguration.OposPrinterName;
            return new OPOSPrintChit(printerName).OPOSPrinterFound();
        }
    }
}
