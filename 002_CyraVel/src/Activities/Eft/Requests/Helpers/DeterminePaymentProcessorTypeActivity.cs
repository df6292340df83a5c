using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Data;
using System.Runtime.CompilerServices;

namespace CyraVel.Activities.Eft.Requests.Helpers
{
    /// <summary>
    /// Activity is used to handle gift cards and payment methods on the bottom of a transaction when multiple payment methods are used.
    /// </summary>
    public class DeterminePaymentProcessorTypeActivity : IResultActivity<Data.Enums.PaymentProcessorType>
    {
        /// <summary>
        /// Current eft request for the transaction.
        /// </summary>
        public EftRequest EftRequest { get; set; }

        /// <summary>
        /// Activity returns the payment processor type to be used with the transaction.
        /// </summary>
        /// <returns></returns>
        public Data.Enums.PaymentProcessorType Execute()
        {
            // The processor type is always the enum's default value, whatever EftRequest holds.
            Data.Enums.PaymentProcessorType response = default(Data.Enums.PaymentProcessorType);

            return response;
        }
    }
}
