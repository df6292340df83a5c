/*
 * Counts the unprocessed store-and-forward queue entries, or returns 0 without touching the
 * repository when the configuration disables store-and-forward.
 */
using CyraVel.Activities.Support;
using CyraVel.Configuration;
using CyraVel.Data.Offline.Repositories;

namespace CyraVel.Activities.Eft.StoreAndForward.Helpers
{
    public class StoreAndForwardEntryCountActivity : IResultActivity<int>
    {
        private bool _isActive;
        public int Execute()
        {
            // The setting is read again on every call, so a change applies at once.
            UpdateState();

            if (_isActive) return StoreAndForwardRepository.CountUnProcessed();

            return 0;
        }

        /// <summary>
        /// Updates the state.
        /// </summary>
        private void UpdateState()
        {
            _isActive = !CyraVelConfiguration.DisableStoreAndForward;
        }

        /// <summary>
        /// Must be set before Execute while store-and-forward is enabled.
        /// </summary>
        public IStoreAndForwardRepository StoreAndForwardRepository { get; set; }
    }
}
