using RetailHero.POS.Core.Shared.Contracts.Models;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft;
using System.Runtime.CompilerServices;

namespace CyraVel.Activities.Eft.Requests.Validations
{
    /// <summary>
    /// Default validations always return true.
    /// </summary>
    public class DefaultValidationActivity : IEftRequestValidationActivity
    {
        /// <summary>
        /// Contextual information for the validity check.
        /// </summary>
        public EftRequestValidation EftValidationActivityRequest { get; set; }

        /// <summary>
        /// Default is always returning true.
        /// </summary>
        /// <returns>Always returns true.</returns>
        public bool Execute()
        {
            // Default always returns a valid transaction,
            return true;
        }
    }
}
