using System;

namespace CyraVel.Activities.Support.Events
{
    /// <summary>
    /// One queued payment sent on to the payment service: the tender it was stored for, and whether
    /// the service approved it.
    /// </summary>
    public class StoreAndForwardEntryProcessedEventArgs : EventArgs
    {
        public StoreAndForwardEntryProcessedEventArgs(Guid tenderId, bool successful)
        {
            TenderId = tenderId;
            Successful = successful;
        }

        public Guid TenderId { get; }

        public bool Successful { get; }
    }
}
