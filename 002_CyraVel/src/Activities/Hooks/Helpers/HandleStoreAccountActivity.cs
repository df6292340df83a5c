using CyraVel.Activities.DeviceInteraction.Ingenico.Actions;
using CyraVel.Activities.Hardware.PaymentCounter;
using System.Collections.Generic;
using RetailHero.POS.Core.Shared.Contracts.Models;
using CyraVel.Activities.Models.Enums;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Configuration;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Activities.Support.Enums.Eft;
using System.Linq;
using System.Windows;
using CyraVel.Activities.Views;
using System;
using CyraVel.Data.Models.Enums;
using CyraVel.Data.Database;

namespace CyraVel.Activities.Hooks.Helpers
{
    public partial class HandleStoreAccountActivity : IVoidActivity
    {
        MessageView MessageView;
        private LinkedList<Tender> TendersCollection;
        private SignatureRequestActivity signatureView;

        /// <summary>
        /// Stops with a message and returns when no store-account tender is configured, because
        /// later steps take the tender collection's first entry.
        /// </summary>
        public void Execute()
        {
            TendersCollection = CyraVel.Activities.Conversions.Tender.Convert(new CyraVel.Data.Database.Tenders.GetCollection().Response.TenderUnitCollection);
            var storeAccountTender = TendersCollection.Where(t => t.Type == CyraVel.Activities.Support.Enums.TenderType.StoreAccount).FirstOrDefault();
            if (storeAccountTender == null)
            {
                MessageView = new MessageView("Store Account Tender is currently not specified. Please contact your system administrator and try again.");
                MessageView.ShowStopMsg();
                return;
            }
            else
            {
                var customer = IoC.GetInstance<Transaction>().Customer;
                // The transaction's customer is fetched again, so the individual below comes from
                // the fetched record rather than the cached one.
                customer = new CyraVel.Activities.Customers.GetCustomer(customer).Execute();
                var individual = customer.Individual;

                var transaction = IoC.GetInstance<Transaction>();
                if (transaction.TransactionEntries != null)
                {
                    // The signature view is created with an empty device configuration.
                    signatureView = new SignatureRequestActivity(new CyraVel.Activities.Support.DTO.Configuration.Device());
                    var activeCounterDevice = PaymentCounter.Current;
                    var eftConfigView = CurrentPaymentCounterConfiguration.Instance.GetEftConfigView(activeCounterDevice);
                    // A TCP dual-comm setting selects the EMV path; on that path the signature
                    // handler is not subscribed here.
                    var useEmvpToc = eftConfigView.DualComm == CyraVel.Activities.DeviceInteraction.Ingenico.IngenicoDualCommConfigView.DualCommTypes.TCP;

                    // With no signature yet, the result comes from the empty-signature activity
                    // instead of the signature-entry activity.
                    if (Signature == null)
                    {
                        if (!(useEmvpToc)) signatureView.SignatureObtained += signatureView_SignatureObtained;
                        EftHandlerResult = new HandleEmptySignatureActivity().Execute();
                    }
                    else
                    {
                        var shouldSaveSignature = true;
                        if (shouldSaveSignature)
                        {
                            // The signature is saved before the entry activity runs, so the stored
                            // record exists even if the entry step fails.
                            SaveSignature();
                            // Uses the first tender in the collection, which is not necessarily
                            // the store-account tender found above.
                            EftHandlerResult = new HandleSignatureEntryActivity(Transaction, Signature, TendersCollection.First()).Execute();
                        }
                    }
                }

                if (!(Signature == null))
                {
                   
                    HandleSignature();

                }
                
            }
        }

        private byte[] Signature { get; set; }

        private void SaveSignature()
        {
            var sigHeader = BuildSignatureHeader();
            var storeAccountSigCommand = new CyraVel.Activities.Struec.StoreAccount.StoreAccountSignatureCommand(Signature, sigHeader, Transaction);
            var storeAccountSigResponse = new CyraVel.Activities.Struec.StoreAccount.StoreAccountSignatureActivity(storeAccountSigCommand).Execute();
        }

        private void signatureView_SignatureObtained(object sender, signatureEventArgs e)
        {
            // Only logs the byte count to the console; the signature bytes themselves are not
            // written out.
            Console.WriteLine("The length of the signature is: " + e.signatureData.Count());
            Signature = e.signatureData;
            var signatureView = sender as SignatureRequestActivity;
            // Unsubscribes after the first capture, so a later signature from the same view does
            // not overwrite this one.
            signatureView.SignatureObtained -= signatureView_SignatureObtained;
        }

        private void HandleSignature()
        {
        }

        public EftHandlerResult EftHandlerResult { get; set; }
        public ITransaction Transaction { get; set; }
    }
}
