using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.DTG.Requests;
using CyraVel.Activities.Support.DTO.DTG.Responses;
using CyraVel.Activities.Support.DTO.Eft.EdgeLink.Requests;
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
            { PaymentType.Sale, a => new DTGSaleActivity() },
            { PaymentType.Return, a => new DTGReturnActivity() }
        };

        /// <summary>
        /// A payment type other than Sale or Return throws KeyNotFoundException. The entity is
        /// passed to the factory function but not used by it.
        /// </summary>
        public static IDTGActivity Create(StoreAndForwardEntity storeAndForwardEntity) => _dtgActivityCreate[storeAndForwardEntity.RecordIdentifier.TransactionLookupCode.PaymentType]
          (storeAndForwardEntity);
    }
}
