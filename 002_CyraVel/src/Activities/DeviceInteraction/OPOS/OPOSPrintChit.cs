using System;
using Microsoft.PointOfService;
using RetailHero.POS.Core.Shared.Contracts.Models;


namespace CyraVel.Activities.DeviceInteraction.OPOS
{
    /// <summary>
    /// PosPrinter Buffer Processor.  Allows incoming PosPrinter buffer commands to
    /// be executed and added to the output buffer.
    /// </summary>
    public class OPOSPrintChit
    {  
        PosPrinter _myposprinter;
        private string _myPrinterName;

        /// <summary>
        /// Used to print chits including prechit and endchit
        /// </summary>
        /// <param name="printerName"></param>
        public OPOSPrintChit(string printerName)
        {
            _myPrinterName = printerName;
        }

        public ITransaction Transaction { get; set; }

        /// <summary>
        /// Check to make sure the proper OPOS printer has been detected
        /// </summary>
        /// <returns>bool</returns>
        public bool OPOSPrinterFound()
        {
            return new PosExplorer().GetDevice(DeviceType.PosPrinter, _myPrinterName) != null;
        }

        /// <summary>
        /// when POSPrinter Object instance is detected, open, claim and closes go here
        /// </summary>
        public void OpenClaimPOSPrinter()
        {
            try
            {
                IRegister reg = Transaction.DataProvider.QueryTransactions().CreateRegister();
                //create the OPOS printer object using the proper OPOS PrinterName, assigned by Admin
                PosExplorer explorer = new PosExplorer();
                // Looks the printer up by its logical device name through POS for .NET.
                _myposprinter = (PosPrinter)explorer.CreateInstance(explorer.GetDevice(DeviceType.PosPrinter, _myPrinterName));

                if (_myposprinter != null)
                {
                    _myposprinter.Open();
                    // Waits up to 2000 ms for exclusive access; a timeout throws, and the catch
                    // block disposes the printer.
                    _myposprinter.Claim(2000);
                    _myposprinter.DeviceEnabled = true;
                }

                return;
            }
            catch (Exception ex)
            {
                if (_myposprinter != null)
                {
                    _myposprinter.Dispose();
                }
                // Rethrowing with "throw ex" resets the stack trace to this method.
                throw ex;
            }
        }

        /// <summary>
        /// When OPOS printer is located, this method is called to print the PreChit and Endchit.
        /// </summary>
        /// <param name="printText">Pre or End Chit</param>
        public void PrintChit(string printText)
        {
            // Needs Transaction set even though the register is not used.
            IRegister reg = Transaction.DataProvider.QueryTransactions().CreateRegister();

            try
            {
                PrintText(printText);
                // CutPaper(90) asks for a 90 percent partial cut.
                _myposprinter.CutPaper(90);
            }
            catch (Exception ex)
            {
                 System.Diagnostics.Debug.Write("OPOS printing failure: " + ex.Message);
                throw ex;
            }
            finally
            {
                if (_myposprinter != null)
                {
                    // Disposed on every path, so each chit must be opened and claimed again before
                    // the next print.
                    _myposprinter.Dispose();
                }
            }
        }

        /// <summary>
        /// Sends the text to the receipt station of the printer.
        /// </summary>
        /// <param name="text">String</param>
        private void PrintText(string text)
        {           
            try
            {
                if (_myposprinter != null)
                {
                    
                    _myposprinter.PrintNormal(PrinterStation.Receipt, text);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
