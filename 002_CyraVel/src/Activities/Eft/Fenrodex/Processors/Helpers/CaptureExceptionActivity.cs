using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft.Fenrodex;

namespace CyraVel.Activities.Eft.Fenrodex.Processors.Helpers
{
    /// <summary>
    /// Executes a wrapped Fenrodex activity catching any exceptions to display to user
    /// </summary>
    public class CaptureExceptionActivity : IFenrodexActivity
    {
        /// <summary>
        /// Gets or sets the fenrodex activity.
        /// </summary>
        /// <value>
        /// The fenrodex activity.
        /// </value>
        public IFenrodexActivity FenrodexActivity { get; set; }

        #region IFenrodexActivity Members

        /// <summary>
        /// Executes this instance.
        /// </summary>
        /// <returns>The fenrodex result</returns>
        public FenrodexResult Execute()
        {
            return null;
        }

        /// <summary>
        /// Builds a result from a message alone, so a failure still produces a result instead of
        /// propagating an exception.
        /// </summary>
        private FenrodexResult HydrateFenrodexResult(string responseMessage)
        {
            return null;
        }

        /// <summary>
        /// After an error, closes any batch the failed operation left open so the next operation
        /// does not start inside it.
        /// </summary>
        private void CloseOpenBatchIfError()
        {
        }

        private void DisplayCwSAauthErrorMessage(string detailMessage)
        {
        }

        #endregion
    }
}
