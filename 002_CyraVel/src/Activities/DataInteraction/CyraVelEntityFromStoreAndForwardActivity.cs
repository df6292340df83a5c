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
            // Only track, card data, amount and local time are filled.
            var secureData = new CyraVelEntity
            {
                RequestTrack2 = CardReadResponse.Track2,
                RequestCardData = CardReadResponse.CardData,
                ReportAmount = RequestedAmount,
                DateOfOrigin = DateTime.Now,
            };

            return secureData;
        }

        public decimal RequestedAmount { get; set; }
        public IngenicoCardReadResponse CardReadResponse { get; set; }
    }
}
