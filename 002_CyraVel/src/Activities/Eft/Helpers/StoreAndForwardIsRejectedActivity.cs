using System.Linq;
using CyraVel.Activities.Properties;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.Enums.Configuration;
using CyraVel.Activities.Support.Enums.Views;
using CyraVel.Activities.Views;
using CyraVel.Activities.Views.Models;
using CyraVel.Configuration;

namespace CyraVel.Activities.Eft.Helpers
{
    /// <summary>
    /// The store-and-forward rules of the settings for a payment the processor cannot take now:
    /// true when it may not be stored for forwarding.
    /// </summary>
    public class StoreAndForwardIsRejectedActivity : IResultActivity<bool>
    {
        /// <summary>
        /// Store and forward switched off rejects every payment. Over the large-amount minimum the
        /// large-amount action applies, if one is set, in place of the store-and-forward action;
        /// a card whose number starts with an invalid BIN is rejected while BIN validation is on.
        /// </summary>
        public bool Execute()
        {
            bool result = CyraVelConfiguration.DisableStoreAndForward || HasInvalidBin();

            if (!result)
            {
                var action = CyraVelConfiguration.StoreAndForwardAction;
                if (CyraVelConfiguration.LargeSnFMinimum.HasValue && Amount >= CyraVelConfiguration.LargeSnFMinimum.Value)
                {
                    action = CyraVelConfiguration.LargeSnFAction ?? action;
                }
                result = action == StoreAndForwardBehavior.Reject
                    || (action == StoreAndForwardBehavior.Ask && !CashierAllowsStoreAndForward());
            }

            return result;
        }

        private bool HasInvalidBin()
        {
            return CyraVelConfiguration.EnableSnFBinValidation
                && !string.IsNullOrEmpty(AccountNumber)
                && (CyraVelConfiguration.InvalidSnFBin ?? string.Empty).Split(',')
                    .Select(bin => bin.Trim())
                    .Any(bin => bin.Length > 0 && AccountNumber.StartsWith(bin));
        }

        /// <summary>
        /// Asks the cashier whether to store the payment for forwarding.
        /// </summary>
        private static bool CashierAllowsStoreAndForward()
        {
            var viewModel = new MessageViewModel
            {
                Caption = Resources.StoreAndForwardCaptionText,
                Message = Resources.StoreAndForwardAskMessageText,
                Buttons = MessageViewButtons.YesNo,
                RequirePassword = false
            };
            new MessageView(viewModel).ShowDialog();
            return viewModel.Result == MessageResult.OK;
        }

        /// <summary>
        /// The amount of the payment.
        /// </summary>
        public decimal Amount { get; set; }

        /// <summary>
        /// The card's number, where it is known.
        /// </summary>
        public string AccountNumber { get; set; }
    }
}
