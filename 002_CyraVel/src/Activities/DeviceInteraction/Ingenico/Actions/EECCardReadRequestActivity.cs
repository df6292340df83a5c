using CyraVel.Activities.Support.DTO.DeviceInteraction;
using CyraVel.Activities.Support.EEC.Requests;
using CyraVel.Activities.Support.DTO.EEC.Responses.PinPad;
using CyraVel.Activities.Support;

namespace CyraVel.Activities.DeviceInteraction.Ingenico.Actions
{
    public class EECCardReadRequestActivity : IResultActivity<IngenicoCardReadResponse>
    {
        /// <summary>
        /// Returns null when the pad does not complete the read, so callers must check for null.
        /// </summary>
        public IngenicoCardReadResponse Execute()
        {
            var cardReadText = RequestCardRead();
            return cardReadText;
        }

        protected IngenicoCardReadResponse RequestCardRead()
        {
         CardSwipeRequest request = new CardSwipeRequest();


            // Asks for an EMV card validation on any card type, with manual key entry allowed as a
            // fallback.
            request.data.allowManualEntry = true;
            request.data.filterAcceptedCardTypes = true;
            request.data.cardType = "All";
            request.data.dataEntryRequestType = "EMV_VALIDATE_CARD";
            request.data.hardwareDataEntryRequestType = "EMV";

            EECCommunicationFacade communication = new EECCommunicationFacade();
            // Blocks the calling thread until the terminal answers or the request ends.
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
        /// Copies each field one to one; the PIN block, track and SRED data pass through unchanged.
        /// </summary>
        private IngenicoCardReadResponse MapCardReadResponse(CardSwipeActionResponse swipeResponse)
        {
            IngenicoCardReadResponse cardResponse = new IngenicoCardReadResponse();

            cardResponse.track = swipeResponse.data.track;

            cardResponse.enteredAccount = swipeResponse.data.enteredAccount;
            cardResponse.decryptedSredData = swipeResponse.data.decryptedSredData;
            cardResponse.securityData = swipeResponse.data.securityData;

            cardResponse.expireDate = swipeResponse.data.expireDate;
            cardResponse.ksn = swipeResponse.data.ksn;

            cardResponse.track1 = swipeResponse.data.track1;
            cardResponse.track1Size = swipeResponse.data.track1Size;
            cardResponse.track1ErrorCode = swipeResponse.data.track1ErrorCode;

            cardResponse.track2 = swipeResponse.data.track2;
            cardResponse.track2Size = swipeResponse.data.track2Size;
            cardResponse.track2ErrorCode = swipeResponse.data.track2ErrorCode;

            cardResponse.track3 = swipeResponse.data.track3;
            cardResponse.track3Size = swipeResponse.data.track3Size;
            cardResponse.track3ErrorCode = swipeResponse.data.track3ErrorCode;

            cardResponse.encryptedPIN = swipeResponse.data.encryptedPIN;
            cardResponse.manualCode = swipeResponse.data.manualCode;

            cardResponse.cardType = swipeResponse.data.cardType;
            cardResponse.outputBcd = swipeResponse.data.outputBcd;

            cardResponse.emvData = swipeResponse.data.emvData;


            return cardResponse;

        }
    }
}
