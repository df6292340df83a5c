/*
 * Turns a parsed reply, held as a Hashtable of name-value pairs, into a read-only response object.
 * FenrodexTransactionResponse reads the shared result fields and substitutes defaults for missing
 * keys. FenrodexGiftCardResponse adds gift card values and builds a single text from the codes.
 */
using System;
using System.Collections;

namespace CyraVel.Activities.Support.DTO.DirectFenrodex
{
    public class FenrodexTransactionResponse
    {
        private int responseCode;

        private int secondaryResponseCode;

        private string responseCodeText;

        private DateTime timeStamp;

        private bool retryRecommended;

        internal FenrodexTransactionResponse(Hashtable hashin)
            : this(hashin, "")
        {
        }

        /// <summary>
        /// Reads the result fields of a parsed reply; the prefix comes before each field name.
        /// </summary>
        internal FenrodexTransactionResponse(Hashtable hashin, string prefix)
        {
            // A missing key yields null from the Hashtable, so ?? supplies 0, false or
            // DateTime.MinValue, while responseCodeText alone stays null. With prefix Gift, the
            // code reads GiftResponseCode. A value that is present but that Convert cannot turn
            // into the target type throws instead of defaulting.
            this.responseCode = Convert.ToInt32(hashin[prefix + "ResponseCode"] ?? 0);
            this.secondaryResponseCode = Convert.ToInt32(hashin[prefix + "SecondaryResponseCode"] ?? 0);
            this.responseCodeText = (string)hashin[prefix + "ResponseCodeText"];
            this.retryRecommended = Convert.ToBoolean(hashin[prefix + "RetryRecommended"] ?? false);
            // The timestamp is parsed with the invariant culture, so the result does not depend on
            // the machine's regional settings.
            this.timeStamp = Convert.ToDateTime(hashin[prefix + "TimeStamp"] ?? DateTime.MinValue, System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// This constructor leaves secondaryResponseCode at 0, so getResponseString never adds a
        /// secondary code for an object built this way.
        /// </summary>
        internal FenrodexTransactionResponse(int responseCode, string responseCodeText, DateTime timeStamp, bool retryRecommended)
        {
            this.responseCode = responseCode;
            this.responseCodeText = responseCodeText;
            this.retryRecommended = retryRecommended;
            this.timeStamp = timeStamp;
        }

        public int getResponseCode()
        {
            return this.responseCode;
        }

        public String getResponseCodeText()
        {
            return this.responseCodeText;
        }

        internal string GetResponseDetails()
        {
            return "";
        }

        public bool getRetryRecommended()
        {
            return this.retryRecommended;
        }

        public int getSecondaryResponseCode()
        {
            return this.secondaryResponseCode;
        }

        public DateTime getTimeStamp()
        {
            return this.timeStamp;
        }
    }

    public partial class FenrodexGiftCardResponse : FenrodexTransactionResponse
    {
        private string accountCurrency;

        private string approvedAmount;

        private string pan;

        private string personalIdentificationNumber;

        private string remainingBalance;

        private string transactionState;

        public string AccountCurrency { get { return this.accountCurrency; } }
        public string ApprovedAmount { get { return this.approvedAmount; } }
        public string Pan { get { return this.pan; } }
        public string PersonalIdentificationNumber { get { return this.personalIdentificationNumber; } }
        public string RemainingBalance { get { return this.remainingBalance; } }
        public string TransactionState { get { return this.transactionState; } }

        private static string EmptyIfNull(System.String value)
        {
            return value == null ? String.Empty : value;
        }

        public string getResponseString()
        {
            // The secondary code is appended only when it is non-zero, and the parts are joined
            // with no separator. For example, code 5, text Declined and secondary 2 give
            // 5Declined2, while secondary 0 gives 5Declined. A null text adds nothing to the
            // result.
            if (this.getSecondaryResponseCode() != 0)
            {
                return this.getResponseCode().ToString() + "" + this.getResponseCodeText() + "" + this.getSecondaryResponseCode().ToString();

            }

            return this.getResponseCode().ToString() + "" + this.getResponseCodeText() + "";
        }
    }
}
