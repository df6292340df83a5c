/*
 * Creates a store account from the customer tag, the customer phone prefixed with the store area
 * code, and the store address. When the transaction has tenders, it then gets the customer's
 * signature, stores it against the account and sets EftHandlerResult. On the Spire TCP path the
 * signature must already be in Signature; otherwise it comes from the pad's completion event or
 * from the value Execute returns. Each failure shows a stop message and returns false. Nothing
 * here undoes an account already saved when a later step returns false.
 */
using RetailHero.POS.Core.Shared.Contracts.Models;
using RetailHero.POS.Core.Shared.Support.InStore;
using CyraVel.Activities.DeviceInteraction.Ingenico.Actions;
using CyraVel.Activities.Struec.StoreAccount;
using CyraVel.Activities.Support;
using Device = CyraVel.Activities.Support.DTO.Configuration.Device;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Activities.Support.Enums;
using CyraVel.Activities.Views;
using System.Linq;
using System.Windows;

namespace CyraVel.Activities.Hooks.Helpers
{
    public partial class HandleWorkOrderLayawayActivity : IResultActivity<bool>
    {
        MessageView MessageView;
        private SignatureRequestActivity signatureView;

        public bool Execute()
        {

            // The null test comes first, so Length is never read on a null tag; a tag such as
            // "ABC" (3 characters) also stops here.
            if (Transaction.CustomerTag == null || Transaction.CustomerTag.Length < 4)
            {
                new MessageView("A Store Account needs the customer's tag, of at least four characters.").ShowStopMsg();
                return false;
            }

            var storeAccountCommand = new StoreAccountCommand(
                        BuildCubsAddress(),
                        BuildCubsPhone(Transaction.CustomerPhone),
                        Transaction.CustomerTag
                        );

            var storeAccountResponse = new StoreAccountActivity(storeAccountCommand).Execute();
            // A record count of 0 means nothing was saved.
            if (storeAccountResponse == 0)
            {
                var messageView = new MessageView("Unable to save a Store Account for this Customer.");
                messageView.ShowStopMsg();
                return false;
            }

            // The store account already exists at this point, so a transaction without tenders
            // still leaves it saved before returning false.
            if (Transaction.TenderEntryCollection.Any())
            {
                // A default-constructed Device is used; CurrentTerminalType decides which
                // signature path follows.
                signatureView = new SignatureRequestActivity(new Device());
                var useEmvpToc = signatureView.CurrentTerminalType == TerminalType.POSPADUsingIngenicoSpire;
                
                // On the TCP path (a POS pad using the Ingenico Spire) the signature must already
                // be present, because no event handler is wired up for it.
                if (useEmvpToc)
                {
                    if (Signature == null)
                    {
                        var messageView = new MessageView($"No Signature Obtained for Store {Transaction.StoreNumberAsInt}");
                        messageView.ShowStopMsgPadUsingIngenicoSpire();
                        return false;
                    }
                }
                else
                {
                    // The handler is attached before Execute so that a completion raised during
                    // Execute already sets Signature.
                    signatureView.signRequestCompleted += signatureView_SignatureObtained;
                    signatureView.Execute();

                    // This blocks the calling thread: while the pad gives no signature, a modal box
                    // shows and the pad is asked again.
                    while (Signature == null)
                    {
                        MessageBox.Show("Waiting for Signature...");
                        // Signature can also come from the return value of a repeated Execute, not
                        // only from the event.
                        Signature = signatureView.Execute();
                    }

                    // The handler is detached here as well, for the case where the loop got the
                    // signature from Execute's return value and the event never fired.
                    signatureView.signRequestCompleted -= signatureView_SignatureObtained;
                }
                
                if (Signature != null)
                {
                    var sigHeader = BuildSignatureHeader();
                    var storeAccountSigCommand = new CyraVel.Activities.Struec.StoreAccount.StoreAccountSignatureCommand(Signature, sigHeader, Transaction);
                    var storeAccountSigResponse = new CyraVel.Activities.Struec.StoreAccount.StoreAccountSignatureActivity(storeAccountSigCommand).Execute();

                    // On the Spire path the signature is still saved to the account, but the
                    // handler result is the empty-signature one.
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
            Signature = e.signature;
            var signatureView = sender as SignatureRequestActivity;
            signatureView.signRequestCompleted -= signatureView_SignatureObtained;
        }

        /// <summary>
        /// Uses store information entries 3 and 4 as address lines. For example, "12 Main St" with
        /// "Suite 4" gives "12 Main St Suite 4", and with "" gives "12 Main St". A null line one
        /// with an empty line two returns "". "UNKNOWN" is used only when both are null.
        /// </summary>
        private string BuildCubsAddress()
        {
            string address = default;
            var addressLineOne = StoreInformationHelper.GetStoreInformation()[3];
            var addressLineTwo = StoreInformationHelper.GetStoreInformation()[4];
            if (addressLineOne != null)
            {
                address = addressLineOne;
                if (addressLineTwo != null)
                {
                    // An empty second line is skipped, so no trailing space is added.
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
            // Store information entry 5 has its parentheses removed; passing null as the
            // replacement deletes them. A null entry leaves areaCode null, and the result becomes
            // "()" followed by the phone.
            var areaCode = StoreInformationHelper.GetStoreInformation()[5]?.Replace("(", default(string)).Replace(")", default(string));
            if(areaCode?.Length == 10)
            {
                // A 10-character number keeps only its first 3 characters; for example
                // "(555)1234567" becomes "5551234567" and then "555". Any other length is used
                // whole.
                areaCode = areaCode.Substring(default, 10 - 7);
            }

            phone = $"({areaCode}){phone}";

            return phone;
        }
        public EftHandlerResult EftHandlerResult { get; set; }
        public ITransaction Transaction { get; set; }
    }
}
