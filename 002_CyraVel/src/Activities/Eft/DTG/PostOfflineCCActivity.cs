using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Activities.Support.Enums;

namespace CyraVel.Activities.Eft.DTG
{
    /// <summary>
    /// Posts a request to the DTG EMV server.
    /// </summary>
    internal class PostOfflineCCActivity : IResultActivity<string>
    {
        /// <summary>
        /// Gets or sets the URL of the request.
        /// </summary>
        public string URL { get; set; }

        /// <summary>
        /// Gets or sets the type of content
        /// </summary>
        public MIME ContentType { get; set; }

        /// <summary>
        /// Gets or sets the timeout.
        /// </summary>
        /// <value>
        /// The timeout.
        /// </value>
        public int RequestTimeout { get; set; }

        /// <summary>
        /// Gets or sets the data to send to the server.
        /// </summary>
        /// <value>
        /// The command data.
        /// </value>
        public string CommandData { get; set; }

        /// <summary>
        /// Executes this activity.
        /// </summary>
        public string Execute()
        {
            // Always returns null, and the URL, content type, timeout and data set by the caller
            // are not used.
            return null;
        }
    }
}
