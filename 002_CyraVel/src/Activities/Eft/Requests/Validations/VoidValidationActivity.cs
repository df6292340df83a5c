using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft;

namespace CyraVel.Activities.Eft.Requests.Validations
{
    /// <summary>
    /// Validation for VOID requests.
    /// </summary>
    public class VoidValidationActivity : IEftRequestValidationActivity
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
            // Only a void transaction voids, on a configured tender.
            return EftValidationActivityRequest.Transaction.IsVoidTransaction
                && EftValidationActivityRequest.CreditCodeTender != null;
        }
    }
}
