using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Activities.Support.DTO.Eft.Fenrodex;
using CyraVel.Activities.Support.Extensions;
using CyraVel.Activities.Support.Fenrodex;
using CyraVel.Activities.Views;
using CyraVel.Data.Other;

namespace CyraVel.Activities.Eft.Fenrodex.Handlers
{
    /// <summary>
    /// Takes the passed in EftRequest object and executes the Fenrodex activity
    /// to process the request and send a response.
    /// </summary>
    public class HandleFenrodexRequestActivity : IEftResultActivity
    {
        #region EftResultActivity Members

        /// <summary>
        /// Gets or sets the eft request.
        /// </summary>
        /// <value>
        /// The eft request.
        /// </value>
        public EftRequest EftRequest { get; set; }

        /// <summary>
        /// Executes this instance.
        /// </summary>
        /// <returns>An fenrodex result activity</returns>
        public EftResult Execute()
        {
            return null;
        }

        /// <summary>
        /// Maps the processor-specific FenrodexResult onto the generic EftResult that callers of this
        /// handler consume.
        /// </summary>
        private EftResult BuildEftResult(FenrodexResult fenrodexResult)
        {
            return null;
        }

        /// <summary>
        /// Takes the raw response body, which may be HTML, and returns only the message text shown
        /// to the user.
        /// </summary>
        private string ExtractMessageFromResponseHtml(string responseContent)
        {
            return null;
        }

        #endregion
    }
}
