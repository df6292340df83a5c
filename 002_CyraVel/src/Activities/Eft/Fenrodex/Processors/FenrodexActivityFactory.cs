using System;
using System.Collections.Generic;

using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Activities.Eft.Fenrodex.Processors.Helpers;
using CyraVel.Activities.Eft.Fenrodex.Processors;
using CyraVel.Data.Enums;

namespace CyraVel.Activities.Eft.Fenrodex.Processors
{
    public static class FenrodexActivityFactory
    {
        /// <summary>
        /// Maps each gift card PaymentType to a factory that builds a fresh activity carrying the
        /// request. Every Create call gets its own instance, so no activity state is shared between
        /// payments.
        /// </summary>
        static Dictionary<PaymentType, Func<EftRequest, IFenrodexActivity>> _PaymentTypesMap = new Dictionary<PaymentType, Func<EftRequest, IFenrodexActivity>>
        {
            { PaymentType.GiftCardIssue, x => new IssueGiftCardActivity() { EftRequest = x } },
            { PaymentType.GiftCardReIssue, x => new ReissueGiftCardActivity() { EftRequest = x } },
            { PaymentType.GiftCardTender, x => new GiftCardTenderActivity() { EftRequest = x } },
            { PaymentType.GiftCardRefund, x => new RefundGiftCardActivity() { EftRequest = x } },
            { PaymentType.GiftCardAddValue, x => new AddValueToGiftCardActivity() { EftRequest = x } },
            { PaymentType.GiftCardBalanceInquiry, x => new GiftCardBalanceInquireActivity() { EftRequest = x } }
        };

        /// <summary>
        /// The lookup throws KeyNotFoundException for any PaymentType not in the map, so a new gift
        /// card action needs an entry there. A null eftRequest throws on reading PaymentType.
        /// </summary>
        public static IFenrodexActivity Create(EftRequest eftRequest) => _PaymentTypesMap[eftRequest.PaymentType](eftRequest);
    }
}
