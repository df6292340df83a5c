/*
 * Chooses the EdgeLink activity for an EftRequest by its payment type. Each known type maps to an
 * EdgeLinkActivity with its own ordered chain of command builders, all given the same request; any
 * other type gets DefaultEdgeLinkActivity.
 */
using System;
using System.Collections.Generic;
using CyraVel.Activities.Eft.EdgeLink.Processors.Actions;
using CyraVel.Activities.Eft.EdgeLink.Processors.Commands;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Data.Enums;

namespace CyraVel.Activities.Eft.EdgeLink.Processors
{
    public static class EdgeLinkActivityFactory
    {
        /// <summary>
        /// Sale, Debit and EbtSnap send a SALE followed by managed payer data, with EbtSnap
        /// flagging the sale as debit. An independent return and a void are also followed by
        /// managed payer data, while a dependent return is sent alone. The lambdas build new
        /// builders on every call, so no builder state is shared between requests.
        /// </summary>
        private static Dictionary<PaymentType,Func<EftRequest,IEdgeLinkActivity>> ActivityFactories = new Dictionary<PaymentType, Func<EftRequest, IEdgeLinkActivity>>()
        {
            { PaymentType.Sale,request=>new Actions.EdgeLinkActivity(){CommandBuilders=new IEdgeLinkCommandBuilderActivity[]{new SaleCommandBuilderActivity(){ EftRequest = request },new ManagedPayerDataCommandBuilderActivity() { EftRequest = request }}} },
            { PaymentType.Debit, request => new EdgeLinkActivity(){CommandBuilders=new IEdgeLinkCommandBuilderActivity[]{new SaleCommandBuilderActivity(){ EftRequest = request },new ManagedPayerDataCommandBuilderActivity() { EftRequest = request }} } },
            { PaymentType.EbtSnap, request => new EdgeLinkActivity(){CommandBuilders=new IEdgeLinkCommandBuilderActivity[]{new SaleCommandBuilderActivity(){ CreditOrDebit = Support.Enums.EECCreditDebit.Debit, EftRequest = request },new ManagedPayerDataCommandBuilderActivity() { EftRequest = request } }}  },
            { PaymentType.IndependentReturn, request => new EdgeLinkActivity(){ CommandBuilders = new IEdgeLinkCommandBuilderActivity[]{ new IndependentReturnCommandBuilderActivity() { EftRequest = request },new ManagedPayerDataCommandBuilderActivity() { EftRequest = request } } }  },
            { PaymentType.DependentReturn, request => new EdgeLinkActivity(){ CommandBuilders = new IEdgeLinkCommandBuilderActivity[]{ new DependentReturnCommandBuilderActivity() { EftRequest = request } } } },
            { PaymentType.Void, request => new EdgeLinkActivity(){ CommandBuilders = new IEdgeLinkCommandBuilderActivity[]{ new VoidReturnCommandBuilderActivity() { EftRequest = request }, new ManagedPayerDataCommandBuilderActivity() { EftRequest = request } } } },
        };

        public static IEdgeLinkActivity Create(EftRequest eftRequest)
        {

            return new Func<IEdgeLinkActivity>(()=> 
            {
                // A payment type whose value is -1, or any type missing from the table, falls
                // through to the default activity, which reports Success without sending anything.
                if ((long)eftRequest.PaymentType != -1L)
                {
                    Func<EftRequest, IEdgeLinkActivity> factory;
                    if (ActivityFactories.TryGetValue(eftRequest.PaymentType, out factory))
                        return factory(eftRequest);
                }
                return new DefaultEdgeLinkActivity();

            }).Invoke();
        }
    }
}
