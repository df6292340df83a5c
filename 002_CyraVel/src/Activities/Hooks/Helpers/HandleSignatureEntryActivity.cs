using System.Collections.Generic;
using System.Linq;
using RetailHero.POS.Core.Shared.Contracts.Models;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Activities.Support.DTO.Hooks;
using CyraVel.Activities.Support.DTO.Hooks.Helpers;
using CyraVel.Activities.Support.Enums.Eft;

namespace CyraVel.Activities.Hooks.Helpers
{
    /// <summary>
    /// The outcome of a signature taken for a tender entry (store account, work order, layaway):
    /// the tender goes on with the signature, which is left with the entry's receipt line for the
    /// receipt hook to write and print.
    /// </summary>
    public class HandleSignatureEntryActivity : IResultActivity<EftHandlerResult>
    {
        private readonly ITransaction _transaction;
        private readonly byte[] _signature;
        private readonly ITenderEntry _tenderEntry;

        public HandleSignatureEntryActivity(ITransaction transaction, byte[] signature, ITenderEntry tenderEntry)
        {
            _transaction = transaction;
            _signature = signature;
            _tenderEntry = tenderEntry;
        }

        public EftHandlerResult Execute()
        {
            var eftHandlerResult = new EftHandlerResult
            {
                Status = EftResultStatus.OK,
                Signatures = new LinkedList<byte[]>(new[] { _signature })
            };

            var intermediary = HookDataIntermediary.Instance;
            intermediary.EftHandlerResult = eftHandlerResult;
            intermediary.BitMapVariable = eftHandlerResult.Signatures.ToList();
            intermediary.ChitReceipts = new ChitReceipts
            {
                TransactionNumber = _transaction.TransactionNumber,
                ReceiptUnits = new List<ReceiptUnit> { new ReceiptUnit { TenderAmount = _tenderEntry.Amount, SplitCardHolderInfo = _tenderEntry.Name } }
            };

            return eftHandlerResult;
        }
    }
}
