using System;
using CyraVel.Activities.Support.DTO.DeviceInteraction;
using CyraVel.Data.RMS.Models;

namespace CyraVel.Activities.DataInteraction
{
    /// <summary>
    /// Builds an entity from a card read and amount for store and forward.
    /// </summary>
    public class CyraVelEntityFromStoreAndForwardActivity
    {
        public CyraVelEntity Execute()
        {
            // Only the card's last four and expiration (none for a keyed card), the amount and
            // local time are filled; the card itself stays in the offline queue.
            var secureData = new CyraVelEntity
            {
                AccountLastFour = CardReadResponse.AccountLastFour,
                Expiration = CyraVelEntityFromEdgeLinkResultActivity.ExpirationDate(CardReadResponse.ExpirationMonth, CardReadResponse.ExpirationYear),
                RequestedAmount = RequestedAmount,
                RecordTime = DateTime.Now,
            };

            return secureData;
        }

        public decimal RequestedAmount { get; set; }
        public IngenicoCardReadResponse CardReadResponse { get; set; }
    }
}
