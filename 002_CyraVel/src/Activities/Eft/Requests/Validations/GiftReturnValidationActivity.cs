using CyraVel.Data.RMS.Repositories;

namespace CyraVel.Activities.Eft.Requests.Validations
{
    /// <summary>
    /// Handles GIFT_RETURN requests: money given back onto a gift card, on a configured tender.
    /// </summary>
    public class GiftReturnValidationActivity : GiftValidationActivity
    {
        /// <summary>
        /// TransactionRepository is not read here.
        /// </summary>
        public override bool Execute()
        {
            var request = EftValidationActivityRequest;
            return request.CreditCodeTender != null && request.Tender.Amount < 0;
        }

        public ITransactionRepository TransactionRepository { get; set; }
    }
}
