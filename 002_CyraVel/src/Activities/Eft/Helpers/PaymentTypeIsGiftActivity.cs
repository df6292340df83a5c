using CyraVel.Activities.Support;
using CyraVel.Data.Enums;

namespace CyraVel.Activities.Eft.Helpers
{
    /// <summary>
    /// Activity that returns a boolean value indicating if a specified payment type is for gift operations.
    /// </summary>
    public class PaymentTypeIsGiftActivity : IResultActivity<bool>
    {
        /// <summary>
        /// Readonly, so it can only be assigned in a constructor. No constructor here assigns it.
        /// </summary>
        private readonly PaymentType[] _paymentTypes;

        /// <summary>
        /// Gets or sets the payment type.
        /// </summary>
        /// <value>
        /// The payment type.
        /// </value>
        public PaymentType PaymentType { get; set; }

        /// <summary>
        /// Executes this instance.
        /// </summary>
        /// <returns>A boolean value indicating if the payment type is a gift payment type.</returns>
        public bool Execute()
        {
            // The result depends only on the PaymentType property, so the same instance can be
            // reused after changing that property.
            return IsGift(PaymentType);
        }

        /// <summary>
        /// return true if the enum type is a gift operation, false otherwise.
        /// </summary>
        /// <param name="type">Enum PaymentType</param>
        /// <returns>boolean</returns>
        private bool IsGift(PaymentType type)
        {
            return type is PaymentType.GiftRedeem or PaymentType.GiftReturn or PaymentType.GiftActivate or PaymentType.GiftReload
                or PaymentType.ReverseGift or PaymentType.BalanceCheck or PaymentType.GiftCashOut or PaymentType.GiftIssue or PaymentType.GiftVoid;
        }
    }
}
