/*
 * Picks and creates the builder activity that completes an EFT request, chosen by the request's
 * payment type. A static table maps each payment type to a constructor call. Create looks up the
 * request's type and runs that call, so every call yields a fresh builder holding the given
 * request. Only the Sale entry receives a TenderEntryRepository, which the sale builder reads only
 * for Sale requests.
 */
using System;
using System.Collections.Generic;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Configuration;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Data.Enums;
using CyraVel.Data.RMS.Repositories;

namespace CyraVel.Activities.Eft.Requests.Builders
{
    public static class EftRequestBuilderActivityFactory
    {
        /// <summary>
        /// Maps each payment type to the builder that finishes its request. Credit, debit and EBT
        /// sales share the sale builder.
        /// </summary>
        private static readonly Dictionary<PaymentType, Func<EftRequest, IEftRequestFinisherActivity>> FactoryMethod =
            new Dictionary<PaymentType, Func<EftRequest, IEftRequestFinisherActivity>>
            {
                {PaymentType.Sale, request => new SaleRequestBuilderActivity { EftRequest = request, TenderEntryRepository = new TenderEntryRepository() }},
                {PaymentType.Void, request => new VoidRequestBuilderActivity { EftRequest = request }},
                {
                    PaymentType.IndependentReturn,
                    request => new IndependentReturnRequestBuilderActivity { EftRequest = request }
                },
                {PaymentType.DependentReturn, request => new DependentReturnRequestBuilderActivity { EftRequest = request }},
                {
                    PaymentType.Debit,
                    request => new SaleRequestBuilderActivity { EftRequest = request }
                },
                {PaymentType.EbtSnap, request => new SaleRequestBuilderActivity { EftRequest = request }},
                {PaymentType.EbtCash, request => new SaleRequestBuilderActivity { EftRequest = request }},
                {PaymentType.GiftRedeem, request => new GiftRedeemBuilderActivity { EftRequest = request }},
                {PaymentType.GiftReturn, request => new GiftReturnBuilderActivity { EftRequest = request }}
            };

        public static IEftRequestFinisherActivity Create(EftRequest eftRequest)
        {
            // A payment type with no table entry makes the dictionary indexer throw
            // KeyNotFoundException, and a null request fails earlier when PaymentType is read.
            return FactoryMethod[eftRequest.PaymentType](eftRequest);
        }
    }
}
