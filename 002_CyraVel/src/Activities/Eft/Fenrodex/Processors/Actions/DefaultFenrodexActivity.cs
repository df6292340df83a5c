using CyraVel.Activities.Properties;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft.Fenrodex;
using CyraVel.Activities.Support.Enums.Eft.Fenrodex;

namespace CyraVel.Activities.Eft.Fenrodex.Processors.Actions
{
    /// <summary>
    /// Execute the default Fenrodex action using the specified fenrodex card read response
    /// </summary>
    public class DefaultFenrodexActivity : IFenrodexActivity
    {
        #region IFenrodexActivity Members

        /// <summary>
        /// Executes this instance.
        /// </summary>
        /// <returns>An fenrodex result activity</returns>
        public FenrodexResult Execute()
        {
            // A request without a gift action is not sent to the gift card service.
            return new FenrodexResult
            {
                ResponseStatus = FenrodexResponseStatus.Unprocessed,
                ResponseCodeText = Resources.FenrodexProcessorPaymentTypeUndefinedMessageText
            };
        }
        #endregion
    }
}
