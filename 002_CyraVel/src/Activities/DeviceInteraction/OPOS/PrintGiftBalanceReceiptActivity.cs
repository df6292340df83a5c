/*
 * Prints a balance inquiry receipt on the OPOS receipt printer, except for exchanges, paid-ins,
 * paid-outs, voids, tendered, refund and sales transactions. Execute takes the printer name from
 * the register's Receipt Printer assignment, or a fixed name when there is none, and keeps it in
 * _providerName for the print helpers. It builds the receipt body with an OPOSReceiptBuilder. It
 * then prints the title, the built data and a final control string as three separate jobs, each of
 * which opens, claims and releases the printer itself.
 */
using System;
using RetailHero.POS.Core.Shared.Contracts.Models;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.TransactionReceipt;
using CyraVel.Activities.Support.DTO.Eft.Fenrodex;
using CyraVel.Data.RMS.Repositories;

namespace CyraVel.Activities.DeviceInteraction.OPOS
{
    public partial class PrintGiftBalanceReceiptActivity : IVoidActivity
    {
        private string _receiptText;
        /// <summary>
        /// Printer name that Execute sets before either print helper runs; the helpers read it
        /// instead of taking a parameter.
        /// </summary>
        private string _providerName;

        public void Execute()
        {
            if (!ShouldPrintReceipt())
                return;

            var providerName = "O.P.O.S. Printer";
            IRegister reg = Transaction.DataProvider.QueryTransactions().CreateRegister();
            // Every device named Receipt Printer that has an assignment overwrites the name, so
            // when there are several, the last one in the register's order wins.
            foreach (var device in reg.Devices)
            {
                if (device.Value.Name == "Receipt Printer")
                {
                    if (!device.Value.AssignmentDetails.IsEmpty)
                    {
                        providerName = device.Value.AssignmentDetails;
                    }
                }
            }
            _providerName = providerName;
            // The third entry of the store information is used as the header. A blank entry falls
            // back to the fixed store name, and a null entry makes Trim throw.
            var header = RetailHero.POS.Core.Shared.Support.InStore.StoreInformationHelper.GetStoreInformation()[2];

                header = header.Trim();

                if (header.Length == 0)
                   header = "Sample Store Inc.";

            // Sections are added in reverse, from the balance text down to the header, as the
            // builder puts each one in front of those added before it.
            ReceiptItemBuilder itemBuilder = new OPOSReceiptBuilder();
            itemBuilder.AddBalance(GetBalanceText());
            itemBuilder.StopTimer();
            itemBuilder.CloseDevice();
            // An empty printer name skips ClaimDevice, but the device is still opened next.
            if (providerName.Length > 0)
            {
                itemBuilder.ClaimDevice(providerName);
            }

            itemBuilder.OpenDevice();
            itemBuilder.StartTimer();
            itemBuilder.AddTitle();
            itemBuilder.AddHeader(header);
            itemBuilder.AddRule();
            itemBuilder.offsetLeft(2);
            itemBuilder.AddBlankLine();

            // Each print call below opens, claims, prints, cuts and disposes the printer on its
            // own, so this receipt runs three separate print jobs: the title heads the receipt.
            PrintReceiptTitle("*** BALANCE INQUIRY RECEIPT ***");
            PrintReceiptData(itemBuilder.itemData());

            PrintReceiptData("\x1B\x7C" + 90 + "\x0076" + 1 + "\x0065");
        }

        private bool ShouldPrintReceipt()
        {
            // Any one of these flags set means no receipt is printed.
            if (Transaction.IsTenderExchange() || Transaction.IsPaidIn() || Transaction.IsPaidOut() || Transaction.IsVoidTransaction ||
                Transaction.IsAmountTendered || Transaction.IsRefundTransaction || Transaction.IsSalesTransaction)
                return false;


            return true;
        }

        private void PrepareReceipt()
        {
        }

        /// <summary>
        /// Prints data received
        /// </summary>
        /// <param name="printData"></param>
        private void PrintReceiptData(string printData)
        {
            // Uses the printer name found in Execute.
            OPOSPrintChit printChit = new OPOSPrintChit(_providerName);
            printChit.Transaction = this.Transaction;
            // When the printer is not found, nothing prints and no exception is raised; only a
            // debug message is written.
            if (printChit.OPOSPrinterFound())
            {
                printChit.OpenClaimPOSPrinter();
                printChit.PrintChit(printData);
            }
            else
            {
                System.Diagnostics.Debug.Write("OPOS printing failure: ");
            }
        }

        /// <summary>
        /// Prints data received
        /// </summary>
        /// <param name="printData"></param>
        private void PrintReceiptTitle(string printData)
        {
            OPOSPrintChit printChit = new OPOSPrintChit(_providerName);
            printChit.Transaction = this.Transaction;
            if (printChit.OPOSPrinterFound())
            {
                printChit.OpenClaimPOSPrinter();
                printChit.PrintChit(printData);
            }
            else
            {
                System.Diagnostics.Debug.Write("OPOS printing failure: ");
            }
        }

        public FenrodexResult FenrodexResult { get; set; }
        public ITransaction Transaction { get; set; }
        public IRegisterRepository RegisterRepository { get; set; }
    }
}
