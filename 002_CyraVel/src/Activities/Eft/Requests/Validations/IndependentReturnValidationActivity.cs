using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Configuration;
using CyraVel.Data.Enums;

namespace CyraVel.Activities.Eft.Requests.Validations
{
    /// <summary>
    /// Implements the interface directly, not through GiftValidationActivity.
    /// </summary>
    public class IndependentReturnValidationActivity : IEftRequestValidationActivity
    {
        /// <summary>
        /// Gets or sets the EFT activity request.
        /// </summary>
        /// <value>
        /// The EFT activity request.
        /// </value>
        public EftRequestValidation EftValidationActivityRequest { get; set; }

        /// <summary>
        /// A return without its original sale gives money back on a configured tender, unless the
        /// settings take dependent returns only; a debit card is refunded only where the settings
        /// enable debit returns.
        /// </summary>
        public bool Execute()
        {
			var request = EftValidationActivityRequest;
			return !CyraVelConfiguration.DependentOnly
				&& request.Tender.Amount < 0
				&& request.CreditCodeTender != null
				&& (request.CreditCodeTender.Type != TenderType.Debit || CyraVelConfiguration.EnableDebitReturn);
        }
    }
}
