/*
 * Builds the validation activity for a payment type. A static map gives each PaymentType a
 * delegate that creates a new activity and sets the request on its EftValidationActivityRequest
 * property. Create looks the type up and runs that delegate, so each call gets a fresh activity.
 * GiftIssue and GiftReload reuse GiftRedeemValidationActivity, so they get the base gift checks. A
 * type with no entry gives no activity.
 */
using System;
using System.Collections.Generic;
using CyraVel.Data.Enums;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft;

namespace CyraVel.Activities.Eft.Requests.Validations
{
    /// <summary>
    /// The map is only read after it is set up. To add a payment type, add an entry; otherwise
    /// Create returns null for that type.
    /// </summary>
    public static class EftValidationActivityFactory
    {
        //aggregate all request type to their validation activity
        private static readonly Dictionary<PaymentType, Func<EftRequestValidation, IEftRequestValidationActivity>> ValidationActivities =
            new Dictionary<PaymentType, Func<EftRequestValidation, IEftRequestValidationActivity>>
            {
                {PaymentType.Sale, a => new SaleValidationActivity {EftValidationActivityRequest = a}},
                {PaymentType.Void, a => new VoidValidationActivity {EftValidationActivityRequest = a}},
                {PaymentType.GiftRedeem, a => new GiftRedeemValidationActivity {EftValidationActivityRequest = a}},
                {PaymentType.GiftReturn, a => new GiftReturnValidationActivity {EftValidationActivityRequest = a}},
                {PaymentType.IndependentReturn, a => new IndependentReturnValidationActivity {EftValidationActivityRequest = a}},
                {PaymentType.GiftIssue, a => new GiftRedeemValidationActivity {EftValidationActivityRequest = a}},
                {PaymentType.GiftReload, a => new GiftRedeemValidationActivity {EftValidationActivityRequest = a}},
                {
                    PaymentType.StoreAndForward,
                    a => new StoreAndForwardValidationActivity{EftValidationActivityRequest = a}
                }
            };
        /// <summary>
        /// Creates the specified payment type.
        /// </summary>
        /// <param name="paymentType">Type of the payment.</param>
        /// <param name="eftValidationActivityRequest">The EFT activity request.</param>
        public static IEftRequestValidationActivity Create(PaymentType paymentType, EftRequestValidation eftValidationActivityRequest)
        {
            // Any PaymentType other than the eight keys returns null instead of throwing, so
            // callers must check for null before calling Execute.
            return ValidationActivities.ContainsKey(paymentType)
                       ? ValidationActivities[paymentType](eftValidationActivityRequest)
                       : null;
        }
    }
}
