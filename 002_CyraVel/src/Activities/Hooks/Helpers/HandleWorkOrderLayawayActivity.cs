using RetailHero.POS.Core.Shared.Contracts.Models;
using CyraVel.Activities.Conversions;
using CyraVel.Activities.DeviceInteraction.Ingenico.Actions;
using CyraVel.Activities.Hardware.PaymentCounter;
using CyraVel.Activities.Helpers;
using CyraVel.Activities.Messages.Sky.Request;
using CyraVel.Activities.Struec;
using CyraVel.Activities.Struec.StoreAccount;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Configuration;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Activities.Support.DTO.Hooks;
using CyraVel.Activities.Support.Enums;
using CyraVel.Activities.Support.Enums.Eft;
using CyraVel.Activities.Support.Singleton;
using CyraVel.Activities.Views;
using CyraVel.Data.Database;
using CyraVel.Data.Enums;
using CyraVel.Data.Models;
using CyraVel.Services.Invocation;
using CyraVel.Services.InvocationModels;
using CyraVel.Utilities.Interfaces;
using CyraVel.Utilities.ObjectModel;
using System;
using System.Windows;

namespace CyraVel.Activities.Hooks.Helpers
{
    public partial class HandleWorkOrderLayawayActivity : IResultActivity<bool>
    {
        MessageView MessageView;
        private SignatureRequestActivity signatureView;

        public bool Execute()
        {

            // A customer tag shorter than four characters is rejected before any account is
            // created.
            if (TransactionObj.Customer.Tag == null || TransactionObj.Customer.Tag.Length < 4)
            {
                new MessageView(View_Model.MessageViewModel).ShowStopMsg();
                return false;
            }

            var storeAccountCommand = new StoreAccountCommand(
                        BuildCubsAddress(),
                        BuildCubsPhone(TransactionObj.Contact?.Phone),
                        TransactionObj.Customer.Tag
                        );

            var storeAccountResponse = new StoreAccountActivity(storeAccountCommand).Execute();
            // A record count of exactly "0" means nothing was saved; a null response or null
            // extended results are treated as success.
            if (storeAccountResponse?.CommandResponse?.ResponseExtendedResults != null && storeAccountResponse.CommandResponse.ResponseExtendedResults.CollectionRecordCount == "0")
            {
                var messageView = new MessageView("Unable to save a Store Account for this Customer.");
                messageView.ShowStopMsg();
                return false;
            }

            var transaction = Transaction;
            if (transaction.TransactionEntries != null)
            {
                signatureView = new SignatureRequestActivity(new Device());
                var activeCounterDevice = PaymentCounter.Instance.DeviceData;
                var eftConfigView = CurrentPaymentCounterConfiguration.Instance.GetEftConfigView(activeCounterDevice);
                var useEmvpToc = eftConfigView.DualComm == CyraVel.Activities.DeviceInteraction.Ingenico.IngenicoDualCommConfigView.DualCommTypes.TCP;
                
                // On the TCP path the signature must already be present, because no event handler
                // is wired up for it.
                if (useEmvpToc)
                {
                    if (Signature == null)
                    {
                        var messageView = new MessageView($"No Signature Obtained for Store {TransactionObj.StoreNumber}");
                        messageView.MessageSource = EventLogMessageSource.POSPADUsingIngenicoSpire;
                        messageView.CurrentTerminalType = TerminalType.POSPADUsingIngenicoSpire;
                        messageView.ShowStopMsgPadUsingIngenicoSpire();
                        return false;
                    }
                }
                else
                {
                    signatureView.SignatureObtained += signatureView_SignatureObtained;

                    // This blocks the calling thread and shows a modal box on each pass until the
                    // event sets Signature.
                    while (Signature == null)
                    {
                        MessageBox.Show("Waiting for Signature...");
                    }

                    signatureView.SignatureObtained -= signatureView_SignatureObtained;
                }
                
                if (Signature != null)
                {
                    var sigHeader = BuildSignatureHeader();
                    var storeAccountSigCommand = new CyraVel.Activities.Struec.StoreAccount.StoreAccountSignatureCommand(Signature, sigHeader, Transaction);
                    var storeAccountSigResponse = new CyraVel.Activities.Struec.StoreAccount.StoreAccountSignatureActivity(storeAccountSigCommand).Execute();

                    // On the TCP path the result comes from the empty-signature activity even
                    // though a signature was saved.
                    if (useEmvpToc)
                    {
                        EftHandlerResult = new HandleEmptySignatureActivity().Execute();
                    }
                    else
                    {
                        EftHandlerResult = new HandleSignatureEntryActivity(Transaction, Signature, TenderEntry).Execute();
                    }
                }
            }
            else
            {
                var messageView = new MessageView("The transaction cannot complete because no tender was selected. Please contact your system administrator.");
                messageView.ShowStopMsg();
                return false;
            }
            return true;
        }

        private byte[] Signature { get; set; }

        private void signatureView_SignatureObtained(object sender, signatureEventArgs e)
        {
            Signature = e.signatureData;
            var signatureView = sender as SignatureRequestActivity;
            signatureView.SignatureObtained -= signatureView_SignatureObtained;
        }

        /// <summary>
        /// Joins the store address lines with a space; if both are null it returns "UNKNOWN". An
        /// empty first line still wins over the second.
        /// </summary>
        private string BuildCubsAddress()
        {
            string address = default;
            var addressLineOne = SingletonData.Instance.StoreUnit.Store.AddressLine1;
            var addressLineTwo = SingletonData.Instance.StoreUnit.Store.AddressLine2;
            if (addressLineOne != null)
            {
                address = addressLineOne;
                if (addressLineTwo != null)
                {
                    // An empty second line is skipped so the address does not end with a trailing
                    // space.
                    if (!(addressLineTwo.Length == 0))
                    {
                        address = $"{addressLineOne} {addressLineTwo}";
                    }
                }
                return address;
            }
            else if (addressLineTwo != null)
            {
                address = addressLineTwo;
                return address;
            }
            else
            {
                address = "UNKNOWN";
                return address;
            }
        }

        private string BuildCubsPhone(string phone)
        {
            // Removes the parentheses from the store's first phone number; for example
            // "(555)1234567" becomes "5551234567".
            var areaCode = SingletonData.Instance.StoreUnit.Store.PhoneNumber1?.Replace("(", default(string)).Replace(")", default(string));
            // Only a ten-digit result is cut down to its first three digits; any other length is
            // used whole as the area code.
            if(areaCode?.Length == 10)
            {
                areaCode = areaCode.Substring(default, 10 - 7);
            }

            // For example, area code "555" and phone "1234567" give "(555)1234567".
            phone = $"({areaCode}){phone}";

            return phone;
        }
        public EftHandlerResult EftHandlerResult { get; set; }
        public ITransaction Transaction { get; set; }
    }
}
