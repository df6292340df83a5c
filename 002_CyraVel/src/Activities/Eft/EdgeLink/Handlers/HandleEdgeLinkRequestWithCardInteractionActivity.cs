/*
 * Reads a card on the PIN pad, writes its data onto the request, sends the request through the
 * EdgeLink handler from the activity factory, and sets the status of the returned result itself.
 * The starting status comes from the user's DCC setting. The result's authorisation status
 * replaces it only when the approval check passes, and for a split tender an OK is lowered to
 * Partial when the balance does not cover the tendered amount. A cancelled card read returns Stop
 * with the cancel text, and nothing is sent.
 */
using Microsoft.PointOfService;
using CyraVel.Activities.DeviceInteraction.Ingenico.Actions;
using CyraVel.Activities.Properties;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Activities.Support.DTO.Eft.EdgeLink;
using CyraVel.Activities.Support.Enums;
using CyraVel.Activities.Support.Enums.Eft;
using CyraVel.Data.Enums;

namespace CyraVel.Activities.Eft.EdgeLink.Handlers
{
    public class HandleEdgeLinkRequestWithCardInteractionActivity : IEftResultActivity
    {
        private EftRequest _eftRequest;
        private bool _isSplitTender;

        public EftResult Execute()
        {
            Log.LogDebugMessage("Message", string.Format("POS Request: RequestType - {0}, TenderCode - {1}",
                _eftRequest.RequestType,
                _eftRequest.TenderCode));

            // Returning here means a cancelled read never reaches the EdgeLink handler.
            if (!ReadCard())
            {
                return new EftResult { Status = EftResultStatus.Stop, ResponseText = Resources.OperationCanceledMessageViewText };
            }

            var activity = ApplicationController.GetInstance().GetActivityFactory().BuildHandleEdgeLinkRequestActivity();
            activity.EftRequest = _eftRequest;
            var edgeLinkResult = activity.Execute();
            Log.LogDebugMessage("Message", string.Format("ResponseCode: {0}",
                edgeLinkResult.Status));

            var eftRequestAmount = GetEftRequestAmount(_eftRequest, edgeLinkResult);
            // The status is worked out apart from the conversion, and BuildAndGetEftResult writes
            // it over whatever status the converted result carries.
            var eftResultStatus = GetEftResultStatus(edgeLinkResult, eftRequestAmount);

            return BuildAndGetEftResult(edgeLinkResult, eftResultStatus);
        }

        /// <summary>
        /// The card is read on the PIN pad and goes with the request; false when the read was
        /// cancelled.
        /// </summary>
        private bool ReadCard()
        {
            var card = new EECCardReadRequestActivity().Execute();
            if (card == null)
            {
                return false;
            }

            // The request object the caller passed in is changed: the read card's account number,
            // track two, expiration and last four are set on it before it is sent.
            _eftRequest.ParentCardAccountNumber = card.AccountNumber;
            _eftRequest.ParentCardData = new CardReadData
            {
                TrackTwo = card.TrackTwo,
                ExpirationMonth = card.ExpirationMonth,
                ExpirationYear = card.ExpirationYear,
                AccountLastFour = card.AccountLastFour
            };
            return true;
        }

        private EftResultStatus GetDefaultEftResultStatus()
        {
            // DCCEnabled "Y" starts from None, and any other value, including null, starts from
            // NotProcessed, which stays the result when the payment is not approved.
            return GetDccEnabled() == "Y" ? EftResultStatus.None : EftResultStatus.NotProcessed;
        }

        private RequestType GetRequestType(EdgeLinkResult edgeLinkResult)
        {
            return edgeLinkResult.RequestType;
        }

        private decimal GetEftRequestAmount(EftRequest eftRequest, EdgeLinkResult edgeLinkResult)
        {
            // The request's tendered amount is the figure that both the approval check and the
            // split-tender check compare against.
            return eftRequest.TenderedAmount;
        }

        private EftResultStatus GetEftResultStatus(EdgeLinkResult edgeLinkResult, decimal eftRequestAmount)
        {
            var eftResultStatus = GetDefaultEftResultStatus();

            // For example, a Sale of 50.00 approved for 50.00 passes, so the result's
            // AuthorisationStatus is used in place of the default.
            if (IsApproved(edgeLinkResult))
            {
                eftResultStatus = edgeLinkResult.AuthorisationStatus;
            }

            // A tender that is not split keeps the status chosen above, even when the balance is
            // short.
            if (!IsSplitTender) return eftResultStatus;

            if (eftResultStatus == EftResultStatus.OK)
            {
                // For a split tender of 50.00 with OK, a balance of 30.00 gives Partial and a
                // balance of 60.00 stays OK.
                eftResultStatus = edgeLinkResult.Balance >= eftRequestAmount ?
                    EftResultStatus.OK : EftResultStatus.Partial;
            }

            return eftResultStatus;
        }

        private EftResult GetEftResultBasedOnTerminalType(EdgeLinkResult edgeLinkResult)
        {
            // Only on a POS terminal is XCAccountId stored in the shared
            // EftResultInfoService.EncryptedCardData, and it is stored before the conversion.
            if (GetTerminalType() == TerminalType.Pos)
            {
                EftResultInfoService.EncryptedCardData = edgeLinkResult.XCAccountId;
            }

            return ConvertToEftResult(edgeLinkResult);
        }

        private EftResult ConvertToEftResult(EdgeLinkResult edgeLinkResult)
        {
            return Refract.Create<EdgeLinkResult, EftResult>(edgeLinkResult);
        }

        private EftResult BuildAndGetEftResult(EdgeLinkResult edgeLinkResult, EftResultStatus eftResultStatus)
        {
            var eftResult = GetEftResultBasedOnTerminalType(edgeLinkResult);
            // This replaces any status the conversion set with the one from GetEftResultStatus.
            eftResult.Status = eftResultStatus;

            return eftResult;
        }

        private TerminalType GetTerminalType()
        {
            return TerminalTypeChecker.Instance.CurrentTerminalType;
        }

        private string GetDccEnabled()
        {
            return CurrentPOSConfiguration.CyraVelUser.DCCEnabled;
        }

        private bool IsApproved(EdgeLinkResult edgeLinkResult)
        {
            var requestType = GetRequestType(edgeLinkResult);
            var eftRequestAmount = GetEftRequestAmount(_eftRequest, edgeLinkResult);

            // An Undefined request counts as approved when the balance covers the amount, so a
            // balance of 20.00 passes for 15.00 tendered.
            var isApprovedUndefinedRequest = requestType == RequestType.Undefined
                                              && edgeLinkResult.Balance >= eftRequestAmount;

            // A Sale needs an exact match: 14.99 approved on 15.00 tendered fails. Request types
            // other than Sale and Undefined are never approved here.
            var isApprovedSale = requestType == RequestType.Sale
                              && edgeLinkResult.ApprovedAmount == eftRequestAmount;

            return isApprovedUndefinedRequest || isApprovedSale;
        }

        public EftRequest EftRequest
        {
            get
            {
                return _eftRequest;
            }

            // The split-tender flag is copied when the request is assigned, so EftRequest must be
            // set before Execute. A later change to the request's flag is not seen, and assigning
            // null throws here.
            set
            {
                _eftRequest = value;
                _isSplitTender = value.IsSplitTender;
            }
        }

        private bool IsSplitTender
        {
            get
            {
                return _isSplitTender;
            }

            set
            {
                _isSplitTender = value;
            }
        }
    }
}
