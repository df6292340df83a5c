using RetailHero.POS.Core.Shared.Enumerations;
using CyraVel.Data.Enums;

namespace CyraVel.Activities.Support.Utility
{
    /// <summary>
    /// The kinds of the payments a transaction's entries stand for.
    /// </summary>
    public static class EntryTypeUtils
    {
        /// <summary>
        /// The request type of the payment that a transaction of the type refers back to: a return
        /// or a void refers to a sale; other transactions refer to none.
        /// </summary>
        public static RequestType GetRequestType(TransactionType transactionType)
        {
            return transactionType == TransactionType.Return || transactionType == TransactionType.Void ? RequestType.Sale : RequestType.Undefined;
        }
    }
}
