/*
 * Holds the outcome of handling an EFT request: a status, signatures, card receipts, per-request
 * results and tip receipts, and whether the connection stayed online.
 */
using CyraVel.Activities.Support.Enums.Eft;
using System.Collections.Generic;

namespace CyraVel.Activities.Support.DTO.Eft
{
    using global::CyraVel.Activities.Support.DTO.Hooks;
    using global::CyraVel.Activities.Support.Enums.Eft;
    using System.Collections.Generic;

    public class EftHandlerResult
    {
        public EftResultStatus Status { get; set; }
        /// <summary>
        /// None of the lists is created here, so each stays null until a caller assigns it.
        /// </summary>
        public LinkedList<byte[]> Signatures { get; set; }
        public LinkedList<string> CardReceipts { get; set; }
        public LinkedList<EftResult> EftResult { get; set; }
        /// <summary>
        /// Defaults to true, so a result that never sets it reports the connection as online.
        /// </summary>
        public bool ConnectionOnlineForDuration { get; set; } = true;
        public LinkedList<ReceiptUnit> TipReceipts { get; set; }
    }
}
