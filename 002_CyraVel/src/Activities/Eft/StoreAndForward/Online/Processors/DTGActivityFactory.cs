using System;
using System.Collections.Generic;
using CyraVel.Activities.Eft.DTG;
using CyraVel.Activities.Eft.StoreAndForward.Online.Processors.Commands;
using CyraVel.Activities.Support;
using CyraVel.Data.Enums;
using CyraVel.Data.Offline.Models;

namespace CyraVel.Activities.Eft.StoreAndForward.Online.Processors
{
    /// <summary>
    /// Maps a stored transaction's payment type to the gateway activity that replays it.
    /// </summary>
    public static class DTGActivityFactory
    {
        private static Dictionary<PaymentType, Func<StoreAndForwardEntity, IDTGActivity>> _dtgActivityCreate = new Dictionary<PaymentType, Func<StoreAndForwardEntity, IDTGActivity>>
        {
            { PaymentType.Sale, a => new CaptureDTGPayExceptionActivity { DTGActivity = new DTGActivity { CommandBuilder = new BuildDTGSaleCommandDataActivity { storeAndForwardEntity = a } } } },
            { PaymentType.IndependentReturn, a => new CaptureDTGPayExceptionActivity { DTGActivity = new DTGActivity { CommandBuilder = new BuildDTGReturnCommandDataActivity { storeAndForwardEntity = a } } } }
        };

        /// <summary>
        /// A sale or a return is sent to the payment service with its command, any exception
        /// captured as a failed answer; another payment type gets the default activity.
        /// </summary>
        public static IDTGActivity Create(StoreAndForwardEntity storeAndForwardEntity) => _dtgActivityCreate.ContainsKey(storeAndForwardEntity.PaymentType)
          ? _dtgActivityCreate[storeAndForwardEntity.PaymentType](storeAndForwardEntity)
          : new DefaultDTGPayActivity();
    }
}
