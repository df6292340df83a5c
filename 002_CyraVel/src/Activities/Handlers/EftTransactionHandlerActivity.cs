/*
 * Holds the state for one EFT handling run. This includes the transaction and its tenders, the
 * requests to send, and linked lists for signatures, identifiers, EFT results and receipt units.
 * It also keeps a queue that groups requests by payment processor type. Execute runs
 * _ProcessEftTransaction and returns whatever _WrapResult builds from its outcome.
 */
using RetailHero.POS.Core.Shared.Contracts.Models;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Activities.Support.DTO.Hooks;
using CyraVel.Activities.Support.Enums;
using CyraVel.Activities.Support.Enums.Eft;
using CyraVel.Activities.Views;
using CyraVel.Data.Enums;
using System.Collections.Generic;
using System.Windows;

namespace CyraVel.Activities.Handlers
{
    partial class EftTransactionHandlerActivity : CyraVel.Activities.Support.IResultActivity<CyraVel.Activities.Support.DTO.Eft.EftHandlerResult>
    {


        /// <summary>
        /// The connection counts as online until a caller sets this to false.
        /// </summary>
        public bool ConnectionIsOnline { get; set; } = true;
        private LinkedList<byte[]> _Signatures = new LinkedList<byte[]>();
        private LinkedList<string> _svfeIdentifiers = new LinkedList<string>();
        private LinkedList<EftResult> EftResults = new LinkedList<EftResult>();
        private LinkedList<ReceiptUnit> _receiptUnits = new LinkedList<ReceiptUnit>();
        /// <summary>
        /// Each processor type maps to its own list of requests.
        /// </summary>
        private Dictionary<PaymentProcessorType, List<EftRequest>> _eftProcessorQueue = new Dictionary<PaymentProcessorType, List<EftRequest>>();
        public LinkedList<EftRequest> EftRequests { get; set; }

        public ITransaction Transaction { get; set; }
        public ITenderEntry TenderEntry { get; set; }
        public LinkedList<ITenderEntry> TenderEntryCollection { get; set; }
        public EftHandlerResult Execute()
        {
            return _WrapResult(_ProcessEftTransaction());
        }
    }
}
