using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Configuration;
using CyraVel.Activities.Support.DTO.Eft;
using System.Runtime.CompilerServices;

namespace CyraVel.Activities.Eft.Requests.Validations
{
    /// <remarks>
    /// The result of this activity is what decides if the tender will show up on the PLU screen or not
    /// </remarks>
    internal class RequestValidation : IEftRequestValidationActivity
    {
        /// <summary>
        /// Contextual information for the validity check.
        /// </summary>
        public EftRequestValidation EftValidationActivityRequest { get; set; }

        /// <summary>
        /// A configured tender shows unless it is blocked.
        /// </summary>
        public bool Execute()
        {
            return EftValidationActivityRequest.CreditCodeTender != null && !EftValidationActivityRequest.CreditCodeTender.Block;
        }
    }
}
