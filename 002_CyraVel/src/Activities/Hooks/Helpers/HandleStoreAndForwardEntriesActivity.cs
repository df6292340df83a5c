using RetailHero.POS.Core.Shared.Contracts.Models;
using CyraVel.Activities.Support;
using System;

namespace CyraVel.Activities.Hooks.Helpers
{
    public partial class HandleStoreAndForwardEntriesActivity : IVoidActivity
    {
        public void Execute()
        {
            // Only a void is checked, and only while the store database can be reached.
            if (Transaction.IsVoidTransaction && IsRmsReachable())
            {
                OnlineForRmsTransaction = IsOnlineForRmsTransaction();
            }
        }

        /// <summary>
        /// Stays true unless the check above runs and reports otherwise.
        /// </summary>
        public bool OnlineForRmsTransaction { get; set; } = true;
    }
}
