/*
 * Asks the payment terminal, in one blocking call, to read and validate a card by EMV with manual
 * entry allowed. A completed answer is turned into an IngenicoCardReadResponse, and any completion
 * status other than OK gives null.
 */
using CyraVel.Activities.Support.DTO.DeviceInteraction;
using CyraVel.Activities.Support.EEC.Requests;
using CyraVel.Activities.Support.DTO.EEC.Responses.PinPad;
using CyraVel.Activities.Support;

namespace CyraVel.Activities.DeviceInteraction.Ingenico.Actions
{
    public class EECCardReadRequestActivity : IResultActivity<IngenicoCardReadResponse>
    {
        public IngenicoCardReadResponse Execute()
        {
            return RequestCardRead();
        }

        protected IngenicoCardReadResponse RequestCardRead()
        {
         CardSwipeRequest request = new CardSwipeRequest();


            // Manual entry is allowed, and card types are filtered with the type All.
            request.data.allowManualEntry = true;
            request.data.filterAcceptedCardTypes = true;
            request.data.cardType = "All";
            request.data.dataEntryRequestType = "EMV_VALIDATE_CARD";
            request.data.hardwareDataEntryRequestType = "EMV";

            EECCommunicationFacade communication = new EECCommunicationFacade();
            // The call blocks until the device answers.
            CardSwipeActionResponse response = communication.MakeRequestBlocking<CardSwipeActionResponse>(request, ApiEndpointPaths.HardwareDataEntry);

            if (response.CompletionStatus == ActionCompletionStatus.OK)
            {
                return MapCardReadResponse(response);
            }
            else
            {
                return null;// if not completed, it means the user cancelled the request.
            }
        }

        /// <summary>
        /// Copies the card's track, account and expiration; the track passes through unchanged.
        /// </summary>
        private IngenicoCardReadResponse MapCardReadResponse(CardSwipeActionResponse swipeResponse)
        {
            IngenicoCardReadResponse cardResponse = new IngenicoCardReadResponse();

            cardResponse.TrackTwo = swipeResponse.data.track;
            cardResponse.TrackTwoLength = swipeResponse.data.track2Size;

            cardResponse.AccountNumber = swipeResponse.data.enteredAccount;
            cardResponse.KeySerialNumber = swipeResponse.data.ksn;
            cardResponse.IsManual = swipeResponse.data.manualCode;

            // The expiration comes as MMYY.
            cardResponse.ExpirationMonth = int.Parse(swipeResponse.data.expireDate.Substring(0, 2));
            cardResponse.ExpirationYear = int.Parse(swipeResponse.data.expireDate.Substring(2, 2));
            // The last four characters of the account number; an account shorter than four
            // characters makes Substring throw.
            cardResponse.AccountLastFour = cardResponse.AccountNumber.Substring(cardResponse.AccountNumber.Length - 4);

            return cardResponse;

        }
    }
}
