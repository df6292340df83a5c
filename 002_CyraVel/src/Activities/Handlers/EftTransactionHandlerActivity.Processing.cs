/*
 * Runs a tender's payment requests through their payment processors and collects what they return.
 * _ProcessEftTransaction checks the requests as a group, sorts them into _eftProcessorQueue by
 * processor type, and runs each one, passing a request on to store-and-forward when its processor
 * cannot be reached. Each result goes through _AddResult, which fills the shared EftResults,
 * _Signatures and _receiptUnits. _WrapResult reads those collections, so it gives a full outcome
 * only after processing has run, and it also leaves the outcome on the HookDataIntermediary
 * singleton for the receipt hook.
 */
using System.Collections.Generic;
using System.Linq;
using CyraVel.Activities.Eft.Helpers.Connectivity;
using CyraVel.Activities.Eft.Processors;
using CyraVel.Activities.Hooks.Helpers.Validations;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Activities.Support.DTO.Hooks;
using CyraVel.Activities.Support.DTO.Hooks.Helpers;
using CyraVel.Activities.Support.Enums.Eft;
using CyraVel.Data.Enums;

namespace CyraVel.Activities.Handlers
{
    partial class EftTransactionHandlerActivity
    {
        /// <summary>
        /// Validates the requests as a group, then runs them processor by processor, in the order
        /// they were queued. The first request that is not approved stops the ones after it, and
        /// its status is the outcome; otherwise the outcome is OK, or Partial when a payment was
        /// approved for less.
        /// </summary>
        private EftResultStatus _ProcessEftTransaction()
        {
            var groupValidation = new EftRequestGroupValidationActivity(Transaction)
            {
                EftRequests = EftRequests,
                ConnectionIsOnline = ConnectionIsOnline
            };
            // A failed group check returns Stop before any request is queued, so no processor is
            // called and no result is recorded.
            if (!groupValidation.Execute())
            {
                return EftResultStatus.Stop;
            }

            // Requests keep their queued order within their processor's list: card A (processor
            // X), gift G (Y), card B (X) gives X: [A, B] and Y: [G].
            foreach (var eftRequest in EftRequests)
            {
                if (!_eftProcessorQueue.ContainsKey(eftRequest.PaymentProcessorType))
                {
                    _eftProcessorQueue[eftRequest.PaymentProcessorType] = new List<EftRequest>();
                }
                _eftProcessorQueue[eftRequest.PaymentProcessorType].Add(eftRequest);
            }

            // Once a Partial result is seen, later OK results do not reset it, so the sale as a
            // whole stays Partial.
            var status = EftResultStatus.OK;
            foreach (var queue in _eftProcessorQueue)
            {
                foreach (var eftRequest in queue.Value)
                {
                    var eftResult = ProcessorHandlerActivityFactory.Create(queue.Key, eftRequest).Execute();
                    // The fallback runs only for a non-OK result whose response text is recognised
                    // as a connection failure; any other decline is kept as it is.
                    if (eftResult.Status != EftResultStatus.OK && new CheckProcessorUnableToConnectActivity { PaymentProcessorResultDescription = eftResult.ResponseText }.Execute())
                    {
                        // The processor could not be reached: the payment is stored for forwarding.
                        eftRequest.PaymentProcessorType = PaymentProcessorType.StoreAndForward;
                        // The request's processor type is changed in place, so _AddResult records
                        // StoreAndForward and marks the result offline.
                        eftResult = ProcessorHandlerActivityFactory.Create(eftRequest.PaymentProcessorType, eftRequest).Execute();
                    }
                    // The result is recorded before its status is checked, so a failing result is
                    // kept along with the approved ones before it.
                    _AddResult(eftRequest, eftResult);

                    if (eftResult.Status == EftResultStatus.Partial)
                    {
                        status = EftResultStatus.Partial;
                    }
                    else if (eftResult.Status != EftResultStatus.OK)
                    {
                        // Requests after this one are never sent to any processor.
                        return eftResult.Status;
                    }
                }
            }

            return status;
        }

        /// <summary>
        /// Keeps a processor's result with what the request says of it, its signature and, for an
        /// approved payment, its receipt unit.
        /// </summary>
        private void _AddResult(EftRequest eftRequest, EftResult eftResult)
        {
            eftResult.RequestLookupId = eftRequest.LookupId;
            eftResult.TenderType = eftRequest.TenderType;
            eftResult.TenderName = eftRequest.TenderName;
            eftResult.PaymentType = eftRequest.PaymentType;
            eftResult.RequestType = eftRequest.RequestType;
            eftResult.PaymentProcessorType = eftRequest.PaymentProcessorType;
            // A stored-for-forwarding payment counts as offline even when the connection is up.
            eftResult.IsOnline = ConnectionIsOnline && eftRequest.PaymentProcessorType != PaymentProcessorType.StoreAndForward;
            // A zero TenderedAmount from the processor falls back to the requested amount.
            if (eftResult.TenderedAmount == 0)
            {
                eftResult.TenderedAmount = eftRequest.TenderedAmount;
            }
            EftResults.AddLast(eftResult);

            if (eftResult.Signature != null)
            {
                _Signatures.AddLast(eftResult.Signature);
            }

            // For a request of 50 that is approved for 30, the receipt unit shows 30; without an
            // ApprovedAmount it shows the tendered amount.
            if (eftResult.Status == EftResultStatus.OK || eftResult.Status == EftResultStatus.Partial)
            {
                _receiptUnits.AddLast(new ReceiptUnit
                {
                    IsGift = eftRequest.PaymentProcessorType == PaymentProcessorType.Fenrodex,
                    TenderAmount = eftResult.ApprovedAmount ?? eftResult.TenderedAmount,
                    SplitCardHolderInfo = eftResult.TenderName
                });
            }
        }

        /// <summary>
        /// The outcome with its results, signatures and receipts, left for the receipt hook.
        /// </summary>
        private EftHandlerResult _WrapResult(EftResultStatus status)
        {
            // Card receipts leave out null or empty texts, and tip receipts leave out nulls.
            var eftHandlerResult = new EftHandlerResult
            {
                Status = status,
                EftResult = EftResults,
                Signatures = _Signatures,
                CardReceipts = new LinkedList<string>(EftResults.Select(result => result.CardReceipt).Where(receipt => !string.IsNullOrEmpty(receipt))),
                TipReceipts = new LinkedList<ReceiptUnit>(EftResults.Select(result => result.TipReceipt).Where(receipt => receipt != null)),
                ConnectionOnlineForDuration = ConnectionIsOnline
            };

            // The intermediary gets the same EftResults collection the result holds, while the
            // signatures and receipt units are copied into new lists.
            var intermediary = HookDataIntermediary.Instance;
            intermediary.EftHandlerResult = eftHandlerResult;
            intermediary.eftResults = EftResults;
            intermediary.BitMapVariable = _Signatures.ToList();
            intermediary.ChitReceipts = new ChitReceipts
            {
                TransactionNumber = Transaction.TransactionNumber,
                ReceiptUnits = _receiptUnits.ToList()
            };

            return eftHandlerResult;
        }
    }
}
