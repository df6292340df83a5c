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
            // Only the card's last four and expiration (the end of its month; none for a keyed
            // card), the amount and local time are filled; the card itself stays in the offline
            // queue.
            var secureData = new CyraVelEntity
            {
                AccountLastFour = CardReadResponse.AccountLastFour,
                Expiration = CardReadResponse.ExpirationMonth == 0 ? (DateTime?)null : new DateTime(2000 + CardReadResponse.ExpirationYear, CardReadResponse.ExpirationMonth, 1).AddMonths(1).AddDays(-1),
                RequestedAmount = RequestedAmount,
                RecordTime = DateTime.Now,
            };

            return secureData;
        }

        public decimal RequestedAmount { get; set; }
        public IngenicoCardReadResponse CardReadResponse { get; set; }
    }
}
