/*
 * Base for EdgeLink command builders: each subclass implements Execute to produce a
 * CommandBuilderResult and uses the shared helpers here. The helpers format amounts and flags the
 * way commands take them and read the XpressLink credentials and the card-on-file setting from
 * CyraVelConfiguration. They also stamp ids and references with the current local time and
 * serialize EEC tender requests as JSON. GetManagedPayerData is the one helper that changes shared
 * state: it writes the chosen payer and merchant names into the MerchantLane singleton.
 */
using Newtonsoft.Json;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.EEC.Requests.Tender;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Activities.Support.DTO.Eft.EdgeLink;
using CyraVel.Activities.Support.DTO.Eft.Helpers;
using CyraVel.Activities.Support.Enums.Eft;
using CyraVel.Activities.Support.Enums.Views.ManagedPayerData;
using CyraVel.Configuration;
using CyraVel.Data.Enums;
using System.Linq;

namespace CyraVel.Activities.Eft.EdgeLink.Processors.Commands
{
    public abstract class CommandBuilderActivity : IEdgeLinkCommandBuilderActivity, IResultActivity<CommandBuilderResult>
    {
        #region Properties

        private string _outputFileName;
        public string OutputFileName
        {
            get { return _outputFileName; }
            set { _outputFileName = value; }
        }
        #endregion

        public abstract CommandBuilderResult Execute();

        /// <summary>
        /// An amount as EdgeLink PC takes it: two decimals, a point, no sign.
        /// </summary>
        protected string FormatAmount(decimal amount)
        {
            // The sign is dropped, and the invariant culture keeps a point as the separator. For
            // example, -12.5 gives "12.50" and 3.456 gives "3.46".
            return System.Math.Abs(amount).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The merchant's XpressLink credentials, from the settings.
        /// </summary>
        protected string GetEdgeWebId()
        {
            return CyraVelConfiguration.XpressLinkWebID;
        }

        protected string EdgeTerminalId
        {
            get { return CyraVelConfiguration.XpressLinkTerminalID; }
        }

        protected string EdgeAuthKey
        {
            get { return CyraVelConfiguration.XpressLinkAuthKey; }
        }

        /// <summary>
        /// The terminal id with the time of the transaction to the millisecond after it, so no two
        /// transactions name the same terminal.
        /// </summary>
        protected string MakeTerminalIdUniqueForEachTransaction(string terminalId)
        {
            // The suffix is nine digits of local time with no date; at 14:03:07.042 the terminal
            // id T1 becomes T1140307042.
            return terminalId + System.DateTime.Now.ToString("HHmmssfff");
        }

        /// <summary>
        /// The reference of a request to the processor: the POS transaction's number and the time
        /// the request is made.
        /// </summary>
        protected string GetElavonTransactionReference(string invoiceNumber)
        {
            // After the invoice number and a hyphen come fourteen digits of local time, in year,
            // month, day, hour, minute and second order.
            return invoiceNumber + "-" + System.DateTime.Now.ToString("yyyyMMddHHmmss");
        }

        /// <summary>
        /// Cards are kept as tokens when cards on file are enabled in the settings.
        /// </summary>
        protected bool ShouldUseTokenization()
        {
            return CyraVelConfiguration.ManagedPayerDataEnabled;
        }

        /// <summary>
        /// A command parameter taken from the settings, as text.
        /// </summary>
        protected string GetParameter(string name)
        {
            // UseManagedPayerData is the only known name and gives "True" or "False" from
            // bool.ToString; any other name throws ArgumentException.
            switch (name)
            {
                case "UseManagedPayerData":
                    return CyraVelConfiguration.ManagedPayerDataEnabled.ToString();
                default:
                    throw new System.ArgumentException("Unknown EdgeLink command parameter: " + name, nameof(name));
            }
        }

        /// <summary>
        /// A flag as EdgeLink PC takes it: 1 or 0.
        /// </summary>
        protected string Value01(bool value)
        {
            return value ? "1" : "0";
        }

        protected ManagedPayerDataSelectionResult GetManagedPayerData(int customerId)
        {
            ManagedPayerDataSelectionResult result;
            // The search runs for a known customer, or whenever automatic detection is on. With
            // customer id 0 and detection on, it looks for relations whose customerID is 0.
            if (customerId > 0 || MerchantLane.Instance.Merchant.AutomaticallyDetectCustomerMerchantPayment == true)
            {
                //Check if Merchant Payment 
                //Set Initially to option to avoid prompt if Merchant Name is empty
                result = new ManagedPayerDataSelectionResult();
                result.SelectionAction = ManagedPayerDataSelectionAction.Unknown;

                byte merchantCount = 0;
                do
                {
                    // Relations are scanned from last to first, so when several match, the one
                    // with the highest index is taken.
                    for (int i = MerchantLane.Instance.Merchant.ManagedPayerDataRelation.Length - 1; i >= 0; i--)
                    {
                        // A match needs the same customer id and the merchant's current
                        // transaction amount within minAmount to maxAmount, both ends included.
                        // With an amount of 50, a relation for customer 7 with limits 0 to 100
                        // matches customer 7.
                        if (MerchantLane.Instance.Merchant.ManagedPayerDataRelation[i].customerID == customerId &&
                            MerchantLane.Instance.Merchant.ManagedPayerDataRelation[i].minAmount <= MerchantLane.Instance.Merchant.PaymentDetails.TransactionAmount &&
                            MerchantLane.Instance.Merchant.ManagedPayerDataRelation[i].maxAmount >= MerchantLane.Instance.Merchant.PaymentDetails.TransactionAmount)
                        {
                            result.SelectionAction = ManagedPayerDataSelectionAction.UseExistingCard;
                            // ManagedPayers and MerchantNames are read at the same index i as the
                            // relation, so the three collections must stay in the same order.
                            MerchantLane.Instance.Merchant.ManagedPayerData = MerchantLane.Instance.Merchant.ManagedPayers.Values[i];
                            MerchantLane.Instance.Merchant.MerchantName = new MerchantNamesInfo();
                            MerchantLane.Instance.Merchant.MerchantName.terminalMerchantName = MerchantLane.Instance.Merchant.MerchantNames.Values[i].terminalMerchantName;
                            MerchantLane.Instance.Merchant.MerchantName.receiptMerchantName = MerchantLane.Instance.Merchant.MerchantNames.Values[i].receiptMerchantName;
                            break;
                        }
                        else
                        {
                            // Each relation that does not match resets MerchantName to an empty
                            // info, so when nothing matches, it ends empty. With no relations at
                            // all, it is not touched.
                            MerchantLane.Instance.Merchant.MerchantName = new MerchantNamesInfo();
                        }
                    }
                    // The scan repeats until a match is found or MaxMerchantRelationAttempts
                    // passes have run; the body always runs at least once.
                    merchantCount++;//Keep track of count
                } while (result.SelectionAction != ManagedPayerDataSelectionAction.UseExistingCard && merchantCount < MerchantLane.Instance.Merchant.MaxMerchantRelationAttempts);
            }
            else
            {
                // Without a search the action stays Unknown and the merchant state is left as it
                // was.
                result = new ManagedPayerDataSelectionResult();
                result.SelectionAction = ManagedPayerDataSelectionAction.Unknown;
            }

            return result;
        }

        protected bool TransactionIsDebit(RequestType eftActivityRequestType)
        {
            // Only debit purchase and debit refund count as debit.
            if(eftActivityRequestType == RequestType.DebitPurchase ||
                eftActivityRequestType == RequestType.DebitRefund)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        protected bool IsNonDefaultMerchantTender(EftRequest eftRequest)
        {
            // Tender type 1 is the default; any other id, including 0, counts as a non-default
            // merchant tender.
            int defaultTenderID = 1;

            bool tenderIDIsDefaultCashTender = eftRequest.SelectedMerchantTenderTypeId == defaultTenderID;

            if (tenderIDIsDefaultCashTender)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        protected string SerializeEECRequest(EftRequest eftRequest, TenderBaseRequest rcmRequest)
        {
            // Operation type and card source are sent as enum names, and the custom merchant name
            // goes into both name fields.
            rcmRequest.data.operationType = eftRequest.RequestType.ToString();
            rcmRequest.data.cardSource = eftRequest.TenderInputMode.ToString();
            rcmRequest.data.merchantName = eftRequest.CustomMerchantName;
            rcmRequest.data.jsonMerchantName = eftRequest.CustomMerchantName;

            // Only a non-default tender adds the real-time names, and then eftRequest.MerchantName
            // must be set, or this throws NullReferenceException.
            if (IsNonDefaultMerchantTender(eftRequest))
            {
                rcmRequest.data.merchantNameTerminalRealTime = eftRequest.MerchantName.terminalMerchantName;
                rcmRequest.data.merchantNameReceiptRealTime = eftRequest.MerchantName.receiptMerchantName;
            }

            // The JSON is passed to EECDummyObject and then returned unchanged to the caller.
            string serializedEECobject = JsonConvert.SerializeObject(rcmRequest);
            EECDummyObject.serializeObject(serializedEECobject);
            return serializedEECobject;
        }
    }
}
