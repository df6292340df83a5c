/*
 * Turns the pin pad result of an EFT request into a new CyraVelEntity stamped with local time.
 * Execute only delegates to CreateCyraVelEntityFromCard, which copies the track 2, card data, pin
 * block and card type; each is null if any link of the PinPadResult chain is null. EftRequest
 * itself must be set, as it is dereferenced without a check. ProcessorResultMapper may be null: a
 * type pattern never matches null, so the switch falls through and the entity keeps only the
 * copied card fields.
 */
using System;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Activities.Support.Extensions;
using CyraVel.Data.Enums;
using CyraVel.Data.RMS.Models;
using System.Linq;

namespace CyraVel.Activities.DataInteraction
{
    /// <summary>
    /// Builds a CyraVelEntity from the pin pad card read of an EFT request.
    /// </summary>
    public class CyraVelEntityCreateActivity
    {
        private CyraVelEntity CreateCyraVelEntityFromCard()
        {
            var requestTrack2 = EftRequest.PinPadResult?.CardData?.Track2;
            var requestCardData = EftRequest.PinPadResult?.CardData?.Data;
            var requestPinBlock = EftRequest.PinPadResult?.PinResult?.PinData;
            var cardType = EftRequest.PinPadResult?.CardData?.Type;

            var updatedCyraVelEntity = new CyraVelEntity
            {
                DateOfOrigin = DateTime.Now,
                RequestTrack2 = requestTrack2,
                RequestCardData = requestCardData,
                RequestPinBlock = requestPinBlock,
                CardType = cardType
            };

            // This should only be set when an EDC device was used - from IngenicoSelection
            switch (ProcessorResultMapper)
            {
                // Only card type "200" with one of these two Ingenico mappers gets the balance
                // inquiry fields; any other type or mapper leaves the entity as built above.
                case IngenicoApprovedSwipeResultMapper swipeMapper when cardType == "200":
                    updatedCyraVelEntity
                        .SetForBalanceInquiry(swipeMapper.ResultDetails.Track2Kcv, 
                            swipeMapper.ResultDetails.SentKsn,
                            swipeMapper.ResultDetails.PinKcv);
                    break;
                case IngenicoApprovedEmvSwipeResultMapper emvSwipeMapper when cardType == "200":
                    // The EMV swipe takes track 2 and card data from the pin result rather than
                    // from the card read copied above, pairing them with the mapper's KSN and pin
                    // KCV.
                    var track2 = EftRequest.PinPadResult?.PinResult?.Track2Info;
                    var cardData = EftRequest.PinPadResult?.PinResult?.CardData;

                    updatedCyraVelEntity
                        .SetForEmvBalanceInquiry(track2,
                            cardData,
                            emvSwipeMapper.ResultDetails.SentKsn,
                            emvSwipeMapper.ResultDetails.PinKcv);
                    break;
            }                

            return updatedCyraVelEntity;
        }         

        public CyraVelEntity Execute()
        {
            return CreateCyraVelEntityFromCard();
        }

        public EftRequest EftRequest { get; set; }
        public IResultActivity<CyraVelEntity> ProcessorResultMapper { get; set; }
    }
}
