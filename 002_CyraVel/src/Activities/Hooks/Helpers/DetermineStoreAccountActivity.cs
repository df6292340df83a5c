/*
 * Checks whether the transaction's bank is one of the card groups configured for the tender named
 * "PA501". Execute finds that tender in the tender configuration. It returns true only if the
 * tender's CardGroup is non-empty and one of its comma-separated names equals
 * Transaction.BankName.Name; a missing tender or an empty CardGroup gives false.
 */
namespace CyraVel.Activities.Hooks.Helpers
{
    using CyraVel.Activities.Support;
    using RetailHero.POS.Core.Shared.Contracts.Models;
    using System.Collections.Generic;
    using System.Linq;
    using CyraVel.Activities.Support.DTO.Configuration;
    using CyraVel.Configuration;

    public class DetermineStoreAccountActivity : IResultActivity<bool>
    {
        /// <summary>
        /// Holds the list that CyraVelConfiguration.Tenders returns when the activity is
        /// constructed.
        /// </summary>
        private LinkedList<Tender> _TenderConfiguration = CyraVelConfiguration.Tenders;
        private ITransaction _Transaction;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool Execute()
        {
            Tender PA501 = _TenderConfiguration.Where(ct => ct.Name.Equals("PA501")).FirstOrDefault();

            if(PA501 != null && string.IsNullOrEmpty(PA501.CardGroup) == false)
                //  All Instances of PA501 are not Programed for COnnected States 
                //  If there are Mufltiple COnnected CardGroups for a tender turn will always return True 
                if(PA501.CardGroup.Split(new char[] { ',' }).Contains(this._Transaction.BankName.Name))
                    return true;

            return false;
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
