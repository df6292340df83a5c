using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using CyraVel.Configuration.Logging;

namespace CyraVel.Activities.Eft.Helpers.Connectivity
{
    /// <summary>
    /// The shared HTTP action queue: one background thread runs the queued actions in turn, each
    /// not before the time it was queued for.
    /// </summary>
    public static class HttpCommunicationCheckActivity
    {
        private static readonly BlockingCollection<KeyValuePair<DateTime, Action>> Actions = new BlockingCollection<KeyValuePair<DateTime, Action>>();

        static HttpCommunicationCheckActivity()
        {
            new Thread(RunActions) { IsBackground = true, Name = nameof(HttpCommunicationCheckActivity) }.Start();
        }

        /// <summary>
        /// Queues the action to run at the given UTC time or later.
        /// </summary>
        public static void QueueAction(Action action, DateTime runAtUtc)
        {
            Actions.Add(new KeyValuePair<DateTime, Action>(runAtUtc, action));
        }

        private static void RunActions()
        {
            foreach (var queued in Actions.GetConsumingEnumerable())
            {
                var wait = queued.Key - DateTime.UtcNow;
                if (wait > TimeSpan.Zero)
                {
                    Thread.Sleep(wait);
                }

                try
                {
                    queued.Value();
                }
                catch (Exception ex)
                {
                    ex.Log(nameof(HttpCommunicationCheckActivity));
                }
            }
        }
    }
}
