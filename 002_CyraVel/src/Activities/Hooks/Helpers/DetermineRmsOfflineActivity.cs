/*
 * Reports whether RMS is offline by asking the transaction factory for the Offline service type
 * and returning that factory's IsRmsOffline answer.
 */
namespace CyraVel.Activities.Hooks.Helpers
{
    using CyraVel.Activities.Support;
    using CyraVel.Activities.Support.Services;

    public class DetermineRmsOfflineActivity : IResultActivity<bool>
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool Execute()
        {
            // The result comes straight from IsRmsOffline on the offline factory, so true means
            // offline.
            return IsRmsOffline();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool IsRmsOffline()
        {
            // The factory is looked up on each call, and nothing is kept in this class between
            // calls.
            var transactionDALFactory = TransactionFactoryService.TransactionFactory(TransactionServiceType.Offline);
            return transactionDALFactory.IsRmsOffline();
        }
    }
}
