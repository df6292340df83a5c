using System.Collections;

namespace CyraVel.Activities.Support.DTO.DirectFenrodex
{
    public partial class FenrodexGiftCardResponse
    {
        /// <summary>
        /// Reads the result and the gift card fields of a parsed reply.
        /// </summary>
        internal FenrodexGiftCardResponse(Hashtable hashin)
            : base(hashin)
        {
            this.accountCurrency = (string)hashin["AccountCurrency"];
            this.approvedAmount = (string)hashin["ApprovedAmount"];
            this.pan = (string)hashin["Pan"];
            this.personalIdentificationNumber = (string)hashin["Pin"];
            this.remainingBalance = (string)hashin["RemainingBalance"];
            this.transactionState = (string)hashin["TransactionState"];
        }
    }
}
