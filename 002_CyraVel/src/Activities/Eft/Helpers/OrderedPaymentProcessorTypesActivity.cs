using System;
using System.Collections.Generic;
using System.Linq;
using CyraVel.Activities.Support;
using CyraVel.Data.Enums;

namespace CyraVel.Activities.Eft.Helpers
{
    /// <summary>
    /// Activity that returns the payment processor types in display order.
    /// </summary>
    public class OrderedPaymentProcessorTypesActivity : IResultActivity<IEnumerable<PaymentProcessorType>>
    {
        /// <summary>
        /// Processors sorted in displayed order.
        /// </summary>
        /// <returns>IEnumerable</returns>
        public IEnumerable<PaymentProcessorType> Execute()
        {
            return Enum.GetValues(typeof(PaymentProcessorType)).Cast<PaymentProcessorType>();
        }
    }
}
