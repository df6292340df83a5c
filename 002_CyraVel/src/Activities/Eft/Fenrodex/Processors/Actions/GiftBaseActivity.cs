using System;
using System.Globalization;
using CyraVel.Activities.DeviceInteraction.Ingenico.Actions;
using CyraVel.Activities.Eft.EdgeLink.Processors.Actions;
using CyraVel.Activities.Eft.Fenrodex.Processors.Helpers;
using CyraVel.Activities.Properties;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.DeviceInteraction;
using CyraVel.Activities.Support.DTO.DirectFenrodex;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Activities.Support.DTO.Eft.Fenrodex;
using TerminalType = CyraVel.Activities.Support.Enums.TerminalType;
using CyraVel.Activities.Support.Enums.Eft.Fenrodex;
using CyraVel.Activities.Support.Enums.Views;
using CyraVel.Activities.Views;
using CyraVel.Activities.Views.Models;
using CyraVel.Data.Enums;
using CyraVel.Data.RMS.Models;

namespace CyraVel.Activities.Eft.Fenrodex.Processors.Actions
{
    /// <summary>
    /// Base class for Fenrodex gift operation activities.
    /// </summary>
    public abstract class GiftBaseActivity : IFenrodexActivity
    {
        /// <summary>
        /// Kept as a field so the same alert view can be reused across the steps of one operation.
        /// </summary>
        private MessageView _messageView;

        #region IFenrodexActivity Members

        /// <summary>
        /// Executes this instance.
        /// </summary>
        /// <returns>The result of the action</returns>
        public virtual FenrodexResult Execute()
        {
            // The card: keyed or from the PIN pad. Without one nothing is sent.
            IngenicoCardReadResponse cardReadResponse;
            switch (EftRequest.PaymentType)
            {
                case PaymentType.GiftIssue:
                case PaymentType.GiftActivate:
                case PaymentType.GiftReload:
                    cardReadResponse = GatherIngenicoDataForActivation();
                    break;
                case PaymentType.BalanceCheck:
                    cardReadResponse = GatherIngenicoDataForBalanceQuery();
                    break;
                default:
                    cardReadResponse = GatherIngenicoData();
                    break;
            }
            if (cardReadResponse == null)
            {
                return new FenrodexResult { ResponseStatus = FenrodexResponseStatus.Unprocessed, ResponseCodeText = Resources.OperationCanceledMessageViewText };
            }

            // Each operation has its own order id at the service; its row is recorded before the
            // exchange and completed with the reply.
            EftRequest.OrderId = EftRequest.OrderId ?? OrderNumberGenerator.GetNewOrderNumber();
            var transactionId = EftRequest.TransactionId ?? EftRequest.Transaction.TransactionNumber.ToString(CultureInfo.InvariantCulture);
            var cyraVelEntity = CreateCyraVelEntity(cardReadResponse.AccountLastFour);

            ShowAlert(ProcessorWorkingMessage);
            FenrodexGiftCardResponse giftCardResponse;
            try
            {
                giftCardResponse = PerformDirectFenrodexGiftTender(transactionId, cardReadResponse);
            }
            finally
            {
                CloseAlert();
            }
            UpdateCyraVelEntity(giftCardResponse, cyraVelEntity).Save();

            var fenrodexResult = new BuildGiftCardResultActivity { ReferenceId = EftRequest.OrderId, GiftCardResponse = giftCardResponse }.Execute();
            fenrodexResult.CardData = cardReadResponse;
            return fenrodexResult;
        }

        /// <summary>
        /// Card read variant used when activating a card.
        /// </summary>
        private IngenicoCardReadResponse GatherIngenicoDataForActivation()
        {
            // The card being sold is in the cashier's hand: its keyed number goes first.
            return KeyedCard() ?? GatherIngenicoData();
        }

        /// <summary>
        /// Card read variant used for balance queries.
        /// </summary>
        private IngenicoCardReadResponse GatherIngenicoDataForBalanceQuery()
        {
            return KeyedCard() ?? GatherIngenicoData();
        }

        /// <summary>
        /// The customer presents the card on the PIN pad where the register has one; otherwise its
        /// number is keyed, in the manual gift card entry where the request names none.
        /// </summary>
        private IngenicoCardReadResponse GatherIngenicoData()
        {
            if (new DetermineTerminalTypeActivity().Execute() != TerminalType.Mobile)
            {
                return KeyedCard() ?? EnterCardManually();
            }

            ShowAlert(UpdateCardSwipeMessageForDebitFlow(CardSwipeMessageText));
            try
            {
                return new EECCardReadRequestActivity().Execute();
            }
            finally
            {
                CloseAlert();
            }
        }

        /// <summary>
        /// The card number keyed for the request, or null when none was.
        /// </summary>
        private IngenicoCardReadResponse KeyedCard()
        {
            var accountNumber = EftRequest.ParentCardAccountNumber;
            if (string.IsNullOrEmpty(accountNumber))
            {
                return null;
            }

            return new IngenicoCardReadResponse
            {
                AccountNumber = accountNumber,
                AccountLastFour = accountNumber.Substring(Math.Max(0, accountNumber.Length - 4)),
                IsManual = true
            };
        }

        /// <summary>
        /// The cashier keys the card's number in the manual gift card entry; null when cancelled.
        /// </summary>
        private IngenicoCardReadResponse EnterCardManually()
        {
            var viewModel = new ManualGiftViewModel { Title = Title, Amount = EftRequest.TenderedAmount, ShowAmount = ShouldShowAmount, Transaction = EftRequest.Transaction };
            if (new ManualGiftCardView(viewModel).ShowDialog() != true)
            {
                return null;
            }

            EftRequest.ParentCardAccountNumber = viewModel.GiftCardAccountNumber;
            return KeyedCard();
        }

        /// <summary>
        /// Event handler signature, so it can be attached to a UI or device event that asks the
        /// user to confirm a fee.
        /// </summary>
        private void RequestFeeConfirmation(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Builds the gift entity and fills in core data
        /// </summary>
        protected CyraVelEntity CreateCyraVelEntity(string accountLastFour)
        {
            var cyraVelEntity = InitializeNewCyraVelEntity(new CyraVelEntity
            {
                AccountLastFour = accountLastFour,
                PaymentProcessorType = PaymentProcessorType.Fenrodex,
                RecordTime = DateTime.Now
            });
            cyraVelEntity.Save();
            return cyraVelEntity;
        }

        /// <summary>
        /// Initializes the new cyravel entity.
        /// </summary>
        /// <param name="cyraVelEntity">The cyravel entity.</param>
        protected virtual CyraVelEntity InitializeNewCyraVelEntity(CyraVelEntity cyraVelEntity)
        {
            cyraVelEntity.TransactionNumber = EftRequest.Transaction.TransactionNumber;
            cyraVelEntity.InvoiceNumber = EftRequest.InvoiceNumber;
            cyraVelEntity.RmsTenderEntryId = EftRequest.TenderId;
            cyraVelEntity.ParentId = EftRequest.ParentCyraVelEntity?.Id ?? 0;
            cyraVelEntity.RequestType = EftRequest.RequestType;
            cyraVelEntity.RequestedAmount = EftRequest.TenderedAmount;
            cyraVelEntity.CashierId = EftRequest.CashierId;
            cyraVelEntity.GiftOrderId = long.Parse(EftRequest.OrderId, CultureInfo.InvariantCulture);
            cyraVelEntity.Service = FenrodexChargeType;
            return cyraVelEntity;
        }

        /// <summary>
        /// Performs the direct fenrodex gift tender.
        /// </summary>
        /// <param name="transactionId">The transaction id.</param>
        /// <param name="cardReadResponse">The card read response.</param>
        protected virtual FenrodexGiftCardResponse PerformDirectFenrodexGiftTender(string transactionId, IngenicoCardReadResponse cardReadResponse)
        {
            return new DirectFenrodexInteractionActivity { Request = BuildFenrodexGiftCardRequest(transactionId, cardReadResponse) }.Execute();
        }

        /// <summary>
        /// Builds the fenrodex gift card request.
        /// </summary>
        /// <param name="transactionId">The transaction id.</param>
        /// <param name="cardReadResponse">The card read response.</param>
        protected virtual FenrodexGiftCardRequest BuildFenrodexGiftCardRequest(string transactionId,
                                                                           IngenicoCardReadResponse cardReadResponse)
        {
            // A reversal takes back the action the subclass names, which it sends as the previous
            // charge type. A keyed card is sent by its number, a swiped one by its track.
            var isReversal = EftRequest.EndorsementRequest != null && EftRequest.EndorsementRequest.IsReversalRequired;
            return new FenrodexGiftCardRequest
            {
                ChargeTotal = EftRequest.TenderedAmount.ToString("0.00", CultureInfo.InvariantCulture),
                ChargeType = isReversal ? FenrodexGiftCardRequest.REVERSE : FenrodexChargeType,
                DeviceTerminalId = EftRequest.TerminalId ?? string.Empty,
                MagneticSignature = string.Empty,
                MagneticSignatureStatus = string.Empty,
                MSRDeviceSerialNumber = string.Empty,
                MSREncryptionType = cardReadResponse.IsManual ? string.Empty : cardReadResponse.EncryptionType,
                MSRKeySerialNumber = cardReadResponse.KeySerialNumber ?? string.Empty,
                OrderId = EftRequest.OrderId,
                Pan = cardReadResponse.AccountNumber ?? string.Empty,
                PersonalIdentificationNumber = string.Empty,
                PreviousChargeType = isReversal ? FenrodexChargeType : string.Empty,
                PurchaseOrderNumber = EftRequest.PurchaseOrderNumber ?? string.Empty,
                Track1 = string.Empty,
                Track2 = cardReadResponse.IsManual ? string.Empty : cardReadResponse.TrackTwo ?? string.Empty,
                TransactionId = transactionId,
                CartridgeType = Resources.FenrodexCartridgeTypeValue
            };
        }

        /// <summary>
        /// Copies processor response fields onto an existing entity. Call this after
        /// PerformDirectFenrodexGiftTender has returned.
        /// </summary>
        protected CyraVelEntity UpdateCyraVelEntity(FenrodexGiftCardResponse giftCardResponse, CyraVelEntity cyraVelEntity)
        {
            cyraVelEntity.AuthorizedAmount = string.IsNullOrEmpty(giftCardResponse.ApprovedAmount) ? 0 : decimal.Parse(giftCardResponse.ApprovedAmount, CultureInfo.InvariantCulture);
            cyraVelEntity.ApprovalCode = giftCardResponse.getResponseString();
            cyraVelEntity.ReferenceId = EftRequest.OrderId;
            return cyraVelEntity;
        }

         /// <summary>
         /// Adjusts the swipe prompt only when the request follows the debit flow. Otherwise the
         /// default text is used.
         /// </summary>
         private string UpdateCardSwipeMessageForDebitFlow(string theDefaultMessage)
        {
            return EftRequest.TenderType == TenderType.Debit ? Resources.IngenicoCardReadRequestSwipeCreditDebitCardMessageText : theDefaultMessage;
        }

        protected MessageView GetAlertForCurrentAction(string message)
        {
            return new MessageView(new MessageViewModel
            {
                Caption = Title,
                Message = message,
                Amount = ShouldShowAmount ? EftRequest.TenderedAmount : 0,
                Buttons = MessageViewButtons.None,
                RequirePassword = false
            });
        }

        /// <summary>
        /// Shows the cashier what the operation is waiting for, in the alert of this operation.
        /// </summary>
        private void ShowAlert(string message)
        {
            CloseAlert();
            _messageView = GetAlertForCurrentAction(message);
            _messageView.Show();
        }

        private void CloseAlert()
        {
            _messageView?.Close();
            _messageView = null;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Subclasses override this prompt only where the default swipe text does not fit, as the
        /// balance query and redeem activities do.
        /// </summary>
        protected virtual string CardSwipeMessageText
        {
            get { return Resources.IngenicoCardReadRequestSwipeGiftCardMessageText; }
        }

        /// <summary>
        /// Virtual so subclasses can intercept assignment. It must be set before Execute.
        /// </summary>
        public virtual EftRequest EftRequest { get; set; }

        /// <summary>
        /// Charge type string sent to the processor. It is abstract so every gift action has to
        /// name its own.
        /// </summary>
        protected abstract string FenrodexChargeType { get; set; }

        protected abstract string ProcessorWorkingMessage { get; }

        /// <summary>
        /// Controls whether the transaction amount is shown to the user during this action.
        /// </summary>
        protected abstract bool ShouldShowAmount { get; }
        protected abstract string Title { get; }

        #endregion
    }
}
