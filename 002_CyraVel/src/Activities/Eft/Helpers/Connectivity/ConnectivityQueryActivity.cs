/*
 * Reports whether the payment processor can be reached, retrying a failed check up to a configured
 * number of times. The retry count and the per-try timeout are read from the settings when the
 * object is built. The check itself is CheckCanConnect, which subclasses override; the base
 * version always answers false. When the query is done, QueryComplete is set, whatever the result.
 */
using CyraVel.Activities.Support;
using CyraVel.Configuration;

namespace CyraVel.Activities.Eft.Helpers.Connectivity
{
    public class ConnectivityQueryActivity : IConnectivityQueryActivity, IResultActivity<bool>
    {
        /// <summary>
        /// Holds the value that the QueryComplete property reads and writes.
        /// </summary>
        protected bool completed = false;
        protected object completedLock = new object();
        private int _pollCounter = 0;
        private int _pollMaxTime = 0;

        /// <summary>
        /// The retries and the timeout of each try come from the settings.
        /// </summary>
        public ConnectivityQueryActivity(bool secondMerchant)
        {
            // Both values are copied once here, so changes to the settings after construction do
            // not affect this instance.
            RetryCount = CyraVelConfiguration.RetryCount;
            RequestTimeout = CyraVelConfiguration.RequestTimeoutMilliseconds;
        }

        /// <summary>
        /// Tries once, and again up to RetryCount times while the processor cannot be reached.
        /// </summary>
        public bool Execute()
        {
            var canConnect = CheckCanConnect();
            // The first call above does not count as a retry: with RetryCount 2 and every check
            // failing, CheckCanConnect runs three times. The loop stops at the first success.
            for (_pollCounter = 0; !canConnect && _pollCounter < RetryCount; _pollCounter++)
            {
                canConnect = CheckCanConnect();
            }

            // Set on both success and failure, so it marks that the query finished, not that it
            // succeeded.
            QueryComplete = true;
            return canConnect;
        }

        /// <summary>
        /// With this base version, Execute always returns false after all retries; a subclass must
        /// override it to perform a real check.
        /// </summary>
        protected virtual bool CheckCanConnect() => false;

        protected bool IsProductionAccount() => true;

        public bool QueryComplete
        {
            get
            {
                return completed;
            }
            set { completed = value; }
        }

        public int RetryCount { get; set; }
        public int RequestTimeout { get; set; }

        private string EdgeWebId { get; set; }
        private string EdgeTerminalId { get; set; }
        private string EdgeAuthKey { get; set; }

    }
}
