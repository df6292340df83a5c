/*
 * Clears every tender entry of a transaction, after first looking for EFT results that match the
 * pending credit card tender when the EFT handler stopped. Execute runs FillCollection and then
 * empties Transaction.TenderEntryCollection. When a stopped result does match, a ReturnProcess is
 * built from the transaction, the EFT handler result and the first encrypted card data found. Both
 * EftHandlerResult and Transaction must be set before Execute is called, as both are read without
 * null checks.
 */
namespace CyraVel.Activities.Hooks.Helpers
{
    using RetailHero.POS.Core.Shared.Contracts.Models;
    using CyraVel.Activities.Support;
    using CyraVel.Activities.Support.DTO.Eft;
    using CyraVel.Activities.Support.Enums.Eft;
    using CyraVel.Activities.Support.Process;
    using CyraVel.Data.Enums;
    using RetailHero.POS.Core.Shared.Enumerations;
    using TenderType = CyraVel.Data.Enums.TenderType;
    using System;
    using System.Linq;

    public class ClearCancelledTendersActivity : IVoidActivity
    {
        EftHandlerResult _EftHandlerResult;
        ITransaction _Transaction;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Execute()
        {

            FillCollection();

            // This has to run after FillCollection, because the lookups there read this
            // collection; once it is cleared, no pending tender or card data can be found.
            Transaction.TenderEntryCollection.Clear();
        }

        /// <summary>
        /// Every path returns true. On a stopped status with no matching result, the collection is
        /// cleared here as well as in Execute.
        /// </summary>
        private bool FillCollection()
        {
            // Only a stopped EFT result is matched against the tenders; any other status returns
            // early and Execute still clears the collection afterwards.
            if (EftHandlerResult.Status != EftResultStatus.Stop)
                return true;

            // First() throws when no pending "CC" tender exists.
            ITenderEntry pendingTender = 
                 Transaction.TenderEntryCollection
                .Where(TenderEntry => TenderEntry.Type.ToString().ToUpper()
                     .Equals("CC") == true &&
                     TenderEntry.Status == TenderState.Pending)
                .Select(TenderEntry => TenderEntry).First();

            // Keeps Credit and CreditOnly results whose amount equals the pending tender's amount
            // with its sign flipped, so a pending tender of -25.00 matches a result tendered at
            // 25.00.
            EftResult[] matchingResults = EftHandlerResult.EftResult
                .Where(EftResult => (EftResult.TenderType == TenderType.Credit || EftResult.TenderType == TenderType.CreditOnly) &&
                    EftResult.TenderedAmount == decimal.Negate(pendingTender.Amount))
                .Select(EftResult => EftResult).ToArray();

            // With no match, the entries are removed at once and no ReturnProcess is created.
            if(matchingResults.Count() == 0)
            {
                Transaction.TenderEntryCollection.Clear();

                return true;
            }

            // The card data is read from the first card tender in the collection, which need not
            // be the pending tender found above.
            var encryptedCardData = Transaction.TenderEntryCollection
                .Where(TenderEntry => TenderEntry.EncryptedCardData != null)
                .Select(TenderEntry => TenderEntry.EncryptedCardData).FirstOrDefault();

            ReturnProcess process = new ReturnProcess(Transaction, EftHandlerResult, encryptedCardData);

            return true;
        }


        #region "Configuration Properties"

        public EftHandlerResult EftHandlerResult
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _EftHandlerResult; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { _EftHandlerResult = value; }
        }

        public ITransaction Transaction
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _Transaction; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { _Transaction = value; }
        }

        #endregion "Configuration Properties"
    }
}
