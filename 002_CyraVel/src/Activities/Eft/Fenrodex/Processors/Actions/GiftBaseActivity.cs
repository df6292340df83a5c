using System;
using CyraVel.Activities.Controllers.MessageController;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO;
using CyraVel.Activities.Support.DTO.DeviceInteraction;
using CyraVel.Activities.Support.DTO.DirectFenrodex;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Activities.Support.DTO.Eft.Fenrodex;
using CyraVel.Activities.Support.Extensions;
using CyraVel.Activities.Support.Fenrodex;
using CyraVel.Activities.Support.Printing;
using CyraVel.Activities.Support.Services;
using CyraVel.Activities.Support.Utilities;
using CyraVel.Activities.Views;
using CyraVel.Data.Managers;
using CyraVel.Data.Other;
using CyraVel.Data.RMS.Models;
using CyraVel.Data.Utilities.Extensions;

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
            return null;
        }

        /// <summary>
        /// Card read variant used when activating a card.
        /// </summary>
        private IngenicoCardReadResponse GatherIngenicoDataForActivation()
        {
            return null;
        }

        /// <summary>
        /// Card read variant used for balance queries.
        /// </summary>
        private IngenicoCardReadResponse GatherIngenicoDataForBalanceQuery()
        {
            return null;
        }

        private IngenicoCardReadResponse GatherIngenicoData()
        {
            return null;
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
            return null;
        }

        /// <summary>
        /// Initializes the new cyravel entity.
        /// </summary>
        /// <param name="cyraVelEntity">The cyravel entity.</param>
        protected virtual CyraVelEntity InitializeNewCyraVelEntity(CyraVelEntity cyraVelEntity)
        {
            return null;
        }

        /// <summary>
        /// Performs the direct fenrodex gift tender.
        /// </summary>
        /// <param name="transactionId">The transaction id.</param>
        /// <param name="cardReadResponse">The card read response.</param>
        protected virtual FenrodexGiftCardResponse PerformDirectFenrodexGiftTender(string transactionId, IngenicoCardReadResponse cardReadResponse)
        {
            return null;
        }

        /// <summary>
        /// Builds the fenrodex gift card request.
        /// </summary>
        /// <param name="transactionId">The transaction id.</param>
        /// <param name="cardReadResponse">The card read response.</param>
        protected virtual FenrodexGiftCardRequest BuildFenrodexGiftCardRequest(string transactionId,
                                                                           IngenicoCardReadResponse cardReadResponse)
        {
            return null;
        }

        /// <summary>
        /// Copies processor response fields onto an existing entity. Call this after
        /// PerformDirectFenrodexGiftTender has returned.
        /// </summary>
        protected CyraVelEntity UpdateCyraVelEntity(FenrodexGiftCardResponse giftCardResponse, CyraVelEntity cyraVelEntity)
        {
            return null;
        }

         /// <summary>
         /// Adjusts the swipe prompt only when the request follows the debit flow. Otherwise the
         /// default text is used.
         /// </summary>
         private string UpdateCardSwipeMessageForDebitFlow(string theDefaultMessage)
        {
            return null;
        }

        protected MessageView GetAlertForCurrentAction(string message)
        {
            return null;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Subclasses override this prompt only where the default swipe text does not fit, as the
        /// balance query and redeem activities do.
        /// </summary>
        protected virtual string CardSwipeMessageText
        {
            get { return null; }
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
