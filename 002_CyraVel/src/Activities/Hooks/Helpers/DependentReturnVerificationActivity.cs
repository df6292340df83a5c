/*
 * Decides whether the EFT requests of a dependent return differ in total from the transaction's
 * credit card tenders. Execute returns false when the sum of TenderedAmount over EftRequests
 * equals the negated sum of tenders whose Type equals the TenderType value converted from the
 * string "CC", and true otherwise. EftRequests is a public field and must be filled before
 * Execute.
 */
namespace CyraVel.Activities.Hooks.Helpers
{
    using CyraVel.Activities.Support;
    using CyraVel.Activities.Support.DTO.Eft;
    using System.Collections.Generic;

    using System.Linq;

    using RetailHero.POS.Core.Shared.Enumerations;
    using RetailHero.POS.Core.Shared.Contracts.Models;

    public class DependentReturnVerificationActivity : IResultActivity<bool>
    {
        public LinkedList<EftRequest> EftRequests;
        ITransaction _Transaction;


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool Execute()
        {
            // Each tender amount is negated before summing, so requests of 10 and 15 against card
            // tenders totalling -25 give 25 on both sides and return false. Empty lists sum to 0
            // on either side, so two empty sides also return false.
            if (EftRequests.Sum(eftRequest => eftRequest.TenderedAmount) ==
                Transaction.TenderEntryCollection.Select(tenderEntry => tenderEntry).Where(tenderEntry => tenderEntry.Type.Equals(System.ComponentModel.TypeDescriptor.GetConverter(typeof(TenderType)).ConvertFromString("CC")))
                    .Sum(tenderEntry => decimal.Negate(tenderEntry.Amount)))
            {
                return false;
            }

            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void WriteToLog(string Message)
        {
        }

        #region "Configuration Properties"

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
