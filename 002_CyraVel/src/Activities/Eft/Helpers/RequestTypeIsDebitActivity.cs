using CyraVel.Activities.Support;
using CyraVel.Data.Enums;

namespace CyraVel.Activities.Eft.Helpers
{
    /// <summary>
    /// Determines if the request type is for debit operations.
    /// </summary>
    public class RequestTypeIsDebitActivity : IResultActivity<bool>
    {

        /// <summary>
        /// Gets or sets the type of the request.
        /// </summary>
        /// <value>
        /// The type of the request.
        /// </value>
        public RequestType RequestType { get; set; }

        /// <summary>
        /// Executes this instance.
        /// </summary>
        /// <returns>A boolean value indicating if the request type is a debit request type</returns>
        public bool Execute()
        {
            return IsDebit(RequestType);
        }

        /// <summary>
        /// return true if request type value represents a debit operation, false otherwise.
        /// </summary>
        /// <param name="type">Enum RequestType</param>
        /// <returns>boolean</returns>
        private bool IsDebit(RequestType type)
        {
            return type is RequestType.DebitPurchase or RequestType.DebitRefund or RequestType.VoidDebitPurchase or RequestType.VoidDebitRefund
                or RequestType.QueryDebitPurchase or RequestType.QueryDebitRefund;
        }
    }
}
