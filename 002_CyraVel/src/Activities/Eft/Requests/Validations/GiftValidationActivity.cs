using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft;

namespace CyraVel.Activities.Eft.Requests.Validations
{
    /// <summary>
    /// Base for gift-card style checks: a gift card pays on a configured tender that is not
    /// blocked, a positive amount no greater than the transaction's total.
    /// </summary>
    public abstract class GiftValidationActivity : IEftRequestValidationActivity
    {
        /// <summary>
        /// Gets or sets the EFT activity request.
        /// </summary>
        /// <value>
        /// The EFT activity request.
        /// </value>
        public EftRequestValidation EftValidationActivityRequest { get; set; }

        /// <summary>
        /// Validate the Gift request
        /// </summary>
        public virtual bool Execute()
        {
            var request = EftValidationActivityRequest;
            return request.CreditCodeTender != null
                && !request.CreditCodeTender.Block
                && request.Tender.Amount > 0
                && request.Tender.Amount <= request.Transaction.TransactionTotal;
        }
    }
}
