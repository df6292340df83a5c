/*
 * Picks the Fenrodex gift card activity for a request's payment type: a static table maps each
 * handled PaymentType to a constructor, and Create looks the type up and runs it.
 */
using System;
using System.Collections.Generic;

using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Activities.Eft.Fenrodex.Processors.Actions;
using CyraVel.Data.Enums;

namespace CyraVel.Activities.Eft.Fenrodex.Processors
{
    public static class FenrodexActivityFactory
    {
        /// <summary>
        /// Each lookup builds a fresh activity, so no activity state is shared between requests;
        /// PaymentType.Unknown yields a DefaultFenrodexActivity without the request set.
        /// </summary>
        static Dictionary<PaymentType, Func<EftRequest, IFenrodexActivity>> _PaymentTypesMap = new Dictionary<PaymentType, Func<EftRequest, IFenrodexActivity>>
        {
            { PaymentType.GiftIssue, x => new GiftIssueActivity() { EftRequest = x } },
            { PaymentType.GiftActivate, x => new GiftActivateActivity() { EftRequest = x } },
            { PaymentType.GiftRedeem, x => new GiftRedeemActivity() { EftRequest = x } },
            { PaymentType.GiftReturn, x => new GiftReturnActivity() { EftRequest = x } },
            { PaymentType.GiftReload, x => new GiftReLoadActivity() { EftRequest = x } },
            { PaymentType.GiftCashOut, x => new GiftCashOutActivity() { EftRequest = x } },
            { PaymentType.BalanceCheck, x => new GiftBalanceQueryActivity() { EftRequest = x } },
            { PaymentType.Unknown, x => new DefaultFenrodexActivity() }
        };

        /// <summary>
        /// A payment type missing from the table, such as a sale, throws KeyNotFoundException, and
        /// a null request throws when its PaymentType is read.
        /// </summary>
        public static IFenrodexActivity Create(EftRequest eftRequest) => _PaymentTypesMap[eftRequest.PaymentType](eftRequest);
    }
}
