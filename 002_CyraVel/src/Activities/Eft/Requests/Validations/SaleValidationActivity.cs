using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft;

namespace CyraVel.Activities.Eft.Requests.Validations
{
    /// <summary>
    /// Validation for SALE requests; implements the interface directly.
    /// </summary>
    public class SaleValidationActivity : IEftRequestValidationActivity
    {
        /// <summary>
        /// Gets or sets the EFT activity request.
        /// </summary>
        /// <value>
        /// The EFT activity request.
        /// </value>
        public EftRequestValidation EftValidationActivityRequest { get; set; }

        /// <summary>
        /// Executes this instance.
        /// </summary>
        public bool Execute()
        {
			// A sale charges a positive amount, no more than the transaction's total, on a
			// configured tender that is not blocked.
			var request = EftValidationActivityRequest;
			return request.Tender.Amount > 0
				&& request.Tender.Amount <= request.Transaction.TransactionTotal
				&& request.CreditCodeTender != null
				&& !request.CreditCodeTender.Block;
        }

        /// <summary>
        /// Has an empty body, so calling it has no effect.
        /// </summary>
        public void PopulateCorrectPartialTenders()
        {
        }
    }
}
