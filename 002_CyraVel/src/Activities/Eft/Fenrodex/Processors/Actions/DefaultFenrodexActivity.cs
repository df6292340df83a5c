using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft.Fenrodex;
using CyraVel.Activities.Support.Utilities;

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
            return null;
        }
        #endregion
    }
}
