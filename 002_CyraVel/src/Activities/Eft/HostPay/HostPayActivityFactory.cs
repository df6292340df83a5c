/*
 * Picks a payload builder by the request's payment type and copies the request's tender fields
 * onto it. It runs the builder to get the request text and wraps that text in a HostPayActivity
 * keyed by the request's transaction id. HandleHostPayRequestsActivity sets HostPayAccountToken
 * and TerminalType on the request before calling Create, because the token is copied here and the
 * base builder reads the terminal type. The payload is finished as a string before Create returns,
 * so later changes to the request do not reach it.
 */
using System;
using System.Collections.Generic;

using CyraVel.Data.Enums;

using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Activities.Support.Enums;
using CyraVel.Activities.Eft.HostPay.HostPayPayloadBuilder;
using CyraVel.Activities.Eft.HostPay.HostPayPayloadBuilder.DebitCreditCard;
using CyraVel.Activities.Eft.HostPay.HostPayPayloadBuilder.EBTSnap;
using CyraVel.Activities.Eft.HostPay.HostPayPayloadBuilder.EBTCash;

namespace CyraVel.Activities.Eft.HostPay
{
    public static class HostPayActivityFactory
    {
        /// <summary>
        /// Only EbtSnap and EbtCash are mapped; any other payment type makes the indexer throw
        /// KeyNotFoundException.
        /// </summary>
        private static Dictionary<PaymentType, Func<EftRequest, IHostPayActivity>> _hostPayActivityMap = new Dictionary<PaymentType, Func<EftRequest, IHostPayActivity>>
        {
            { PaymentType.EbtSnap,  CreateEbtSnapHostPayActivity },
            { PaymentType.EbtCash,  CreateEbtCashHostPayActivity }
        };

        public static IHostPayActivity Create(EftRequest eftActivityRequest)
        {
            // Only the delegate is looked up here. No builder exists until it is invoked on the
            // next line.
            var factoryFunction = _hostPayActivityMap[eftActivityRequest.PaymentType];

            return factoryFunction(eftActivityRequest);
        }

        /// <summary>
        /// For SNAP, only the input mode, amount, order id, token and postal code are passed on.
        /// The tax amount and purchase order number are not given to the SNAP builder.
        /// </summary>
        private static IHostPayActivity CreateEbtSnapHostPayActivity(EftRequest eftActivityRequest)
        {
            var tenderInputMode     = eftActivityRequest.TenderInputMode;
            var amount              = eftActivityRequest.TenderedAmount;
            // The transaction id serves twice: as the payload's work order id through the builder,
            // and as the HostPayActivity's order id.
            var orderId             = eftActivityRequest.TransactionId;
            var accountToken        = eftActivityRequest.HostPayAccountToken;
            var postalCode          = eftActivityRequest.CustomerPostalCode;

            var ebtSnapPayloadBuilder           = new EbtSnapPayloadBuilder();
            ebtSnapPayloadBuilder.EftRequest    = eftActivityRequest;
            ebtSnapPayloadBuilder.InputType     = tenderInputMode;
            ebtSnapPayloadBuilder.Amount        = amount;
            ebtSnapPayloadBuilder.HostPayOrderId = orderId;
            ebtSnapPayloadBuilder.HostPayAccountToken = accountToken;
            ebtSnapPayloadBuilder.PostalCode    = postalCode;

            var payload = ebtSnapPayloadBuilder.Execute();

            var hostPayActivity = new HostPayActivity(orderId);
            hostPayActivity.Payload = payload;
            return hostPayActivity;
        }

        /// <summary>
        /// EBT cash passes the same fields as SNAP plus the tax amount and the purchase order
        /// number. Its builder adds these only when the tax is non-zero and when the number is
        /// non-empty and at most 17 characters.
        /// </summary>
        private static IHostPayActivity CreateEbtCashHostPayActivity(EftRequest eftActivityRequest)
        {
            var tenderInputMode         = eftActivityRequest.TenderInputMode;
            var transactionAmount       = eftActivityRequest.TenderedAmount;
            var transactionId           = eftActivityRequest.TransactionId;
            var accountToken            = eftActivityRequest.HostPayAccountToken;
            var postalCode              = eftActivityRequest.CustomerPostalCode;
            var taxAmount               = eftActivityRequest.TaxAmount;
            var purchaseOrderNumber     = eftActivityRequest.PurchaseOrderNumber;

            var ebtCashPayloadBuilder = new EbtCashPayloadBuilder();

            ebtCashPayloadBuilder.EftRequest        = eftActivityRequest;
            ebtCashPayloadBuilder.InputType         = tenderInputMode;
            ebtCashPayloadBuilder.Amount            = transactionAmount;
            ebtCashPayloadBuilder.HostPayOrderId    = transactionId;
            ebtCashPayloadBuilder.HostPayAccountToken = accountToken;
            ebtCashPayloadBuilder.PostalCode        = postalCode;
            ebtCashPayloadBuilder.TaxAmount         = taxAmount;
            ebtCashPayloadBuilder.PurchaseOrderNumber = purchaseOrderNumber;

            var payload = ebtCashPayloadBuilder.Execute();

            // The same transaction id that went into the payload keys the activity, so replies
            // built locally carry the order id that was sent.
            var hostPayActivity = new HostPayActivity(transactionId);
            hostPayActivity.Payload = payload;
            return hostPayActivity;
        }
    }
}
