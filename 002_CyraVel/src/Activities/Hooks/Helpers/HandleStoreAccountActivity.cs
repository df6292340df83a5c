using CyraVel.Activities.DeviceInteraction.Ingenico.Actions;
using System.Collections.Generic;
using RetailHero.POS.Core.Shared.Contracts.Models;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Configuration;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Activities.Support.Enums;
using System.Linq;
using CyraVel.Activities.Views;
using System;
using CyraVel.Configuration;

namespace CyraVel.Activities.Hooks.Helpers
{
    public partial class HandleStoreAccountActivity : IVoidActivity
    {
        MessageView MessageView;
        private LinkedList<Tender> TendersCollection;
        private SignatureRequestActivity signatureView;

        /// <summary>
        /// Stops with a message and returns when no store-account tender is configured.
        /// </summary>
        public void Execute()
        {
            TendersCollection = CyraVelConfiguration.Tenders;
            var storeAccountTender = TendersCollection.Where(t => t.Type == CyraVel.Data.Enums.TenderType.StoreAccount).FirstOrDefault();
            if (storeAccountTender == null)
            {
                MessageView = new MessageView("Store Account Tender is currently not specified. Please contact your system administrator and try again.");
                MessageView.ShowStopMsg();
                return;
            }
            else
            {
                if (Transaction.TenderEntryCollection.Any())
                {
                    // The signature view is created with an empty device configuration.
                    signatureView = new SignatureRequestActivity(new CyraVel.Activities.Support.DTO.Configuration.Device());
                    // A POS pad using the Ingenico Spire (TCP dual comm) selects the EMV path; on
                    // that path the pad keeps the signature, so none is asked for here.
                    var useEmvpToc = signatureView.CurrentTerminalType == TerminalType.POSPADUsingIngenicoSpire;

                    // With no signature yet, the result comes from the empty-signature activity
                    // instead of the signature-entry activity; the customer signs on the pad while
                    // the signature view executes, and HandleSignature below takes it.
                    if (Signature == null)
                    {
                        if (!(useEmvpToc))
                        {
                            signatureView.signRequestCompleted += signatureView_SignatureObtained;
                            signatureView.Execute();
                        }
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
                            EftHandlerResult = new HandleSignatureEntryActivity(Transaction, Signature, TenderEntry).Execute();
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
            Console.WriteLine("The length of the signature is: " + e.signature.Count());
            Signature = e.signature;
            var signatureView = sender as SignatureRequestActivity;
            // Unsubscribes after the first capture, so a later signature from the same view does
            // not overwrite this one.
            signatureView.signRequestCompleted -= signatureView_SignatureObtained;
        }

        /// <summary>
        /// The signature taken while Execute ran is recorded and replaces the empty result; the
        /// activity then lets go of it, so a later Execute asks the pad again.
        /// </summary>
        private void HandleSignature()
        {
            SaveSignature();
            EftHandlerResult = new HandleSignatureEntryActivity(Transaction, Signature, TenderEntry).Execute();
            Signature = null;
        }

        public EftHandlerResult EftHandlerResult { get; set; }
        public ITransaction Transaction { get; set; }
    }
}
