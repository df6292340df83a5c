/*
 * Removes the tender entries whose names match a configured tender marked Block, and returns the
 * entries that are left. Execute first runs GetShowBuiltIn and then deletes the blocked entries
 * from the TenderEntryCollection it was given, so the caller's collection changes too. It returns
 * a new LinkedList copy of the remaining entries. gMyMICROSURL builds a payment server address
 * from the _Configuration dictionary and an ISL value.
 */
namespace CyraVel.Activities.Hooks.Helpers
{
    using CyraVel.Activities.Support;
    using RetailHero.POS.Core.Shared.Contracts.Models;
    using System.Collections.Generic;
    using System.Linq;
    using System.Collections.ObjectModel;
    using CyraVel.Activities.Support.DTO.Configuration;
    using CyraVel.Configuration;

    public class FilterBlockedTendersActivity : IResultActivity<LinkedList<ITenderEntry>>
    {
        bool _ShowBuiltInTenderTypes;
        private ObservableCollection<ITenderEntry> _TenderEntryCollection;
        private Dictionary<string, string> _Configuration;
        private LinkedList<Tender> _TenderConfiguration = CyraVelConfiguration.Tenders;
        private ITransaction _Transaction;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public LinkedList<ITenderEntry> Execute()
        {
            GetShowBuiltIn();

            // ToArray takes a snapshot first, because removing from an ObservableCollection while
            // its Where query is still being enumerated would throw. For example, entries
            // CashTender and PA501, with PA501 configured as Block, leave only CashTender.
            var delist = TenderEntryCollection.Where(tenderEntry => _TenderConfiguration.Any(tender => tender.Name.Equals(tenderEntry.Name) && tender.Block)).ToArray();

            foreach(ITenderEntry t in delist)
            {
                TenderEntryCollection.Remove(t);
            }

            return new LinkedList<ITenderEntry>(TenderEntryCollection);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void GetShowBuiltIn()
        {
            // Any exception, for example from an unset Transaction or TenderEntryCollection, is
            // swallowed and leaves _ShowBuiltInTenderTypes unchanged.
            try
            {
                // On re-entry the flag keeps whatever value it already had.
                if(_Transaction.IsReentry == true)
                    return;

                // An entry named CashTender is looked up as PA502 and any other name as PA501. The
                // flag is therefore true when the collection has a cash entry and PA502 is
                // configured, or has any other entry and PA501 is configured.
                _ShowBuiltInTenderTypes = _TenderEntryCollection.Where(TE =>
                    _TenderConfiguration.Any(ct =>
                        ct.Name.Equals(TE.Name == "CashTender" ? "PA502" : "PA501")
                    )
                ).Any();
            }
            catch { }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string gMyMICROSURL(string ISL)
        {
            string URI;

            // A missing or null OverridePAYMENTURI entry falls back to the built-in default
            // address.
            if(_Configuration.TryGetValue("OverridePAYMENTURI", out URI) == false || URI == null)
                URI = "https://127.0.0.1:18002";

            // Everything from /paymentserver or /fidelio onward is cut off, so
            // base/paymentserver/x becomes base before any ISL suffix is added.
            if(URI.Contains(@"/paymentserver") != false)
                URI = URI.Substring(0, URI.IndexOf(@"/paymentserver"));

            if(URI.Contains(@"/fidelio") != false)
                URI = URI.Substring(0, URI.IndexOf(@"/fidelio"));

            // An ISL of FIS, MONERIS, RBS or PAYVERDE appends its own path, so MONERIS gives
            // base/moneris. The match is case-sensitive, and any other value adds nothing.
            switch(ISL)
            {
                case "FIS":
                    URI += "/generic";
                    break;
                case "MONERIS":
                    URI += "/moneris";
                    break;
                case "RBS":
                    URI += "/rbs";
                    break;
                case "PAYVERDE":
                    URI += "/opera";
                    break;
                default:
                    break;
            }

            // Only one trailing slash is removed. An empty override combined with an ISL outside
            // the switch reaches Substring(-1), which throws ArgumentOutOfRangeException.
            if(URI.Substring(URI.Length - 1).Equals(@"/") == true)
                URI = URI.Substring(0, URI.Length - 1);

            if(string.IsNullOrEmpty(URI) == false)
                return URI;

            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void WriteToLog(string Message)
        {
            return;
        }

        #region "Configuration Properties"

        public ITransaction Transaction
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _Transaction; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { _Transaction = value; }
        }

        public ObservableCollection<ITenderEntry> TenderEntryCollection
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _TenderEntryCollection; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { _TenderEntryCollection = value; }
        }

        #endregion "Configuration Properties"
    }
}
