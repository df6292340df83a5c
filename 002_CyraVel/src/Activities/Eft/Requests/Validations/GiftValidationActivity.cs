using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft;

namespace CyraVel.Activities.Eft.Requests.Validations
{
    /// <summary>
    /// Base for gift-card style checks; Execute always returns true unless a subclass overrides it.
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
            // Accepts every request by default.
            return true;
        }
    }
}
