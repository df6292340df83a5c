using CyraVel.Activities.Eft.EdgeLink;
using CyraVel.Activities.Eft.EdgeLink.Processors;
using CyraVel.Activities.Eft.EdgeLink.Processors.Responses;
using CyraVel.Activities.Support;
using CyraVel.Support.Logging;
using System;
using System.Threading;
using CyraVel.Data.Constants;
using CyraVel.Activities.Support.DTO.Eft.Connectivity;
using CyraVel.Support.Extensions;
using CyraVel.Data.ExceptionLogs.Entities;
using CyraVel.Activities.Support.Helpers;

namespace CyraVel.Activities.Eft.Helpers.Connectivity
{
    public class ConnectivityCheckActivity : ConnectivityQueryActivity
    {
        public ConnectivityCheckActivity(bool secondMerchant) : base(secondMerchant)
        {
        }

        /// <summary>
        /// Queues the check on the shared HTTP action queue and waits for it, up to RequestTimeout
        /// milliseconds, or 5000 when RequestTimeout is 0 or below.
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

                // If the wait times out, poll still holds true, so a timeout is reported as
                // connected.
                signal.WaitOne(timeout);
                return poll;
            }
            return true;
        }

        /// <summary>
        /// Starts an asynchronous post with a 1-unit interaction timeout and reports success
        /// without waiting for the outcome.
        /// </summary>
        private bool PostConnectivityCheck()
        {
            PostDTGCertClientSideActivity activity = new PostDTGCertClientSideActivity();
            activity.URL = URL;
            activity.InteractionTimeout = 1;
            activity.ExecuteAsync(true);
            return true;
        }

        public string URL { get; set; }
    }
}
