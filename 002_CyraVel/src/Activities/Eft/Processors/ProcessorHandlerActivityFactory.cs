using System;
using System.Collections.Generic;

using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Data.Enums;
using CyraVel.Activities.Eft.EdgeLink.Handlers;
using CyraVel.Activities.Eft.StoreAndForward.Offline.Handlers;

namespace CyraVel.Activities.Eft.Processors
{
    public static class ProcessorHandlerActivityFactory
    {
        /// <summary>
        /// Each processor type gets a new handler with the request set on it. Adding a
        /// PaymentProcessorType value means adding an entry here, or Create throws for it.
        /// </summary>
        static Dictionary<PaymentProcessorType, Func<EftRequest, IEftResultActivity>> _Processors = new Dictionary<PaymentProcessorType, Func<EftRequest, IEftResultActivity>>
        {
            {  PaymentProcessorType.EdgeLinkPC, x => new HandleEdgeLinkRequestWithoutCardInteractionActivity { EftRequest = x } },
            {  PaymentProcessorType.Unknown, x => new DefaultProcessorHandlerActivity { EftRequest = x } },
            {  PaymentProcessorType.StoreAndForward, x => new HandleStoreAndForwardRequestActivity { EftRequest = x } },
        };

        /// <summary>
        /// An unmapped processor type throws KeyNotFoundException instead of falling back to the
        /// default handler. Only PaymentProcessorType.Unknown reaches DefaultProcessorHandlerActivity.
        /// The request is passed on without being read, so a null one is not rejected here.
        /// </summary>
        public static IEftResultActivity Create(PaymentProcessorType paymentProcessorType, EftRequest eftRequest) => _Processors[paymentProcessorType](eftRequest);
    }
}
