using RetailHero.POS.Core.Shared.Contracts.Models;
using CyraVel.Activities.DataInteraction;
using CyraVel.Activities.Eft.EdgeLink.Processors;
using CyraVel.Activities.Hooks;
using CyraVel.Data.RMS.Repositories;

namespace CyraVel.Activities.Support
{
    /// <summary>
    /// Builds the activities the plug-in runs, with the repositories they work through.
    /// </summary>
    public class ActivityFactory
    {
        public SaveManagedPayerDataActivity BuildSaveManagedPayerDataActivity()
        {
            return new SaveManagedPayerDataActivity();
        }

        public RemoveManagedPayerDataFromDatabaseActivity BuildRemoveManagedPayerDataFromDatabaseActivity()
        {
            return new RemoveManagedPayerDataFromDatabaseActivity { ManagedPayerDataRepository = new ManagedPayerDataRepository() };
        }

        public EdgeLinkRequestActivity BuildHandleEdgeLinkRequestActivity()
        {
            return new EdgeLinkRequestActivity();
        }

        public PrintReceiptActivity BuildPrintReceiptActivity(ITransaction transaction)
        {
            return new PrintReceiptActivity { Transaction = transaction, TransactionEntryRepository = new TransactionEntryRepository() };
        }
    }
}
