using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft;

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
        /// Always returns true and does not read the request.
        /// </summary>
        public bool Execute()
        {
			return  true;
        }
    }
}
