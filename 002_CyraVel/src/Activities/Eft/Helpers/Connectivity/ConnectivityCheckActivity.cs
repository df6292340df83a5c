using CyraVel.Activities.Support;
using System;
using System.Threading;

namespace CyraVel.Activities.Eft.Helpers.Connectivity
{
    public class ConnectivityCheckActivity : ConnectivityQueryActivity
    {
        public ConnectivityCheckActivity(bool secondMerchant) : base(secondMerchant)
        {
        }

        /// <summary>
        /// Queues the check on the shared HTTP action queue and waits for it, up to RequestTimeout
        /// milliseconds, or 5000 when RequestTimeout is 0 or below; a check that does not answer in
        /// time reports no connection.
        /// </summary>
        protected override bool CheckCanConnect()
        {
            bool poll = true;
            ManualResetEvent signal = new ManualResetEvent(false);
            int timeout = RequestTimeout > 0 ? RequestTimeout : 5000;

            if (poll)
            {
                Action action = () =>
                {
                    poll = PostConnectivityCheck();
                    signal.Set();
                };
                HttpCommunicationCheckActivity.QueueAction(action, DateTime.UtcNow);

                return signal.WaitOne(timeout) && poll;
            }
            return true;
        }

        /// <summary>
        /// Posts to URL with a one-second interaction timeout and waits for the answer: connected
        /// when the service answers with success.
        /// </summary>
        private bool PostConnectivityCheck()
        {
            PostDTGCertClientSideActivity activity = new PostDTGCertClientSideActivity();
            activity.URL = URL;
            activity.InteractionTimeout = 1;
            return activity.ExecuteAsync(true).Result;
        }

        public string URL { get; set; }
    }
}
