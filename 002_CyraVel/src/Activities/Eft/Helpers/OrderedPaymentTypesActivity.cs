using System;
using System.Collections.Generic;
using System.Linq;
using CyraVel.Activities.Support;
using CyraVel.Data.Enums;

namespace CyraVel.Activities.Eft.Helpers
{
    /// <summary>
    /// Activity that returns the payment types in the specified display order.
    /// </summary>
    public class OrderedPaymentTypesActivity : IResultActivity<IEnumerable<PaymentType>>
    {
        /// <summary>
        /// Return the enum types disregarding item flags.
        /// </summary>
        /// <returns>IEnumerable of PaymentType</returns>
        public IEnumerable<PaymentType> Execute()
        {
            // Per the summary, item flags are ignored, so each payment type is listed once rather
            // than once per flag combination.
            return Enum.GetValues(typeof(PaymentType)).Cast<PaymentType>().Distinct();
        }
    }
}
