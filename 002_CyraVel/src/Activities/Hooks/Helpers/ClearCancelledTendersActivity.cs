namespace CyraVel.Activities.Hooks.Helpers
{
    using MICROS.DataAccess.LowLevel.Services;
    using Microsoft.PointOfService;
    using RetailHero.Infrastructure.Configuration;
    using RetailHero.POS.Core.Shared.Contracts.Models;
    using CyraVel.Activities.Support;
    using CyraVel.Activities.Support.DTO.Eft;
    using CyraVel.Activities.Support.Interfaces;
    using CyraVel.Activities.Support.Process;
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

            // Runs after FillCollection on every path, so the collection always ends empty
            // whatever FillCollection decided.
            Transaction.TenderEntryCollection.Clear();
        }

        private bool FillCollection()
        {
            // Only a responded EFT result is matched against the tenders; any other status returns
            // early and Execute still clears the collection afterwards.
            if (EftHandlerResult.Status != StatusValue.Responded)
                return true;

            // First() throws when no pending "CC" tender exists, and the cast throws if any entry
            // in the collection is not a TenderEntity.
            CyraVel.Data.RMS.Models.TenderEntity Tender = 
                 Transaction.TenderEntryCollection.Select(ITenderEntry => (CyraVel.Data.RMS.Models.TenderEntity)ITenderEntry)
                .Where(TenderEntity => TenderEntity.Type.ToString().ToUpper()
                     .Equals("CC") == true &&
                     TenderEntity.Status == CyraVel.Data.RMS.Models.TenderEntity.TenderState.PENDING)
                .Select(TenderEntity => TenderEntity).First();

            // A credit-card result matches when its requested amount is the negation of the
            // pending tender's, for example a tender of -25.00 matches a result of 25.00.
            EftResult[] hisResult = EftHandlerResult.TenderResult
                .Where(EftResult => EftResult.Type == TenderType.CreditCard &&
                    EftResult.RequestedAmount == decimal.Negate(Tender.RequestedAmount))
                .Select(EftResult => EftResult).ToArray();

            if(hisResult.Count() == 0)
            {
                Transaction.TenderEntryCollection.Clear();

                return true;
            }

            // The card data is read from the first TenderEntity in the collection, which need not
            // be the pending tender found above.
            var myCard = ((CyraVel.Data.RMS.Models.TenderEntity)Transaction.TenderEntryCollection
                .Where(ITenderEntry => ITenderEntry is CyraVel.Data.RMS.Models.TenderEntity)
                .Select(TenderEntity => TenderEntity).First()).EncryptedCardData;

            // Only the constructor runs here; the instance is never used again.
            ReturnProcess process = new ReturnProcess(Transaction, EftHandlerResult, myCard);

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
