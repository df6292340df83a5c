using System;
using System.Collections.Generic;

using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Activities.Support.Enums;
using CyraVel.Data.Enums;
using CyraVel.Activities.Eft.Fenrodex.Handlers;
using CyraVel.Activities.Eft.EdgeLink.Handlers;
using CyraVel.Activities.Eft.EdgeLink.Processors.Actions;
using CyraVel.Activities.Eft.HostPay;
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
            {  PaymentProcessorType.Fenrodex, x => new HandleFenrodexRequestActivity { EftRequest = x } },
            {  PaymentProcessorType.EdgeLinkPC, x => IsPinPadSale(x) ? (IEftResultActivity)new HandleEdgeLinkRequestWithCardInteractionActivity { EftRequest = x } : new HandleEdgeLinkRequestWithoutCardInteractionActivity { EftRequest = x } },
            {  PaymentProcessorType.HostPay, x => new HandleHostPayRequestsActivity { EftRequest = x } },
            {  PaymentProcessorType.Unknown, x => new DefaultProcessorHandlerActivity { EftRequest = x } },
            {  PaymentProcessorType.StoreAndForward, x => new HandleStoreAndForwardRequestActivity { EftRequest = x } },
        };

        /// <summary>
        /// An unmapped processor type throws KeyNotFoundException instead of falling back to the
        /// default handler. Only PaymentProcessorType.Unknown reaches DefaultProcessorHandlerActivity.
        /// The request is passed on without being read, so a null one is not rejected here.
        /// </summary>
        public static IEftResultActivity Create(PaymentProcessorType paymentProcessorType, EftRequest eftRequest) => _Processors[paymentProcessorType](eftRequest);

        /// <summary>
        /// A sale at a register with a PIN pad takes its card from the pad; otherwise EdgeLink PC
        /// takes the card itself.
        /// </summary>
        private static bool IsPinPadSale(EftRequest eftRequest)
        {
            return new DetermineTerminalTypeActivity().Execute() == TerminalType.Mobile && eftRequest.PaymentType == PaymentType.Sale;
        }
    }
}
