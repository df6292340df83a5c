/*
 * Runs the offline approval path for an EftRequest, which must be set before Execute. The card
 * source is chosen by terminal type and the rejection rules are checked first; either early exit
 * returns Stop with a message and writes nothing. Otherwise a CyraVel row and a pending queue
 * entry are written, and the entry's capture date is set. An offline EftResult with a printed
 * receipt is then returned.
 */
using CyraVel.Activities.DataInteraction;
using CyraVel.Activities.DeviceInteraction.Ingenico.Actions;
using CyraVel.Activities.Eft.EdgeLink.Processors.Actions;
using CyraVel.Activities.Eft.Helpers;
using CyraVel.Activities.Eft.StoreAndForward.Helpers;
using CyraVel.Activities.Properties;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.DeviceInteraction;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Activities.Support.Enums;
using CyraVel.Activities.Support.Enums.Eft;
using CyraVel.Data.Enums;
using CyraVel.Data.Offline.Models;
using CyraVel.Data.Offline.Repositories;

namespace CyraVel.Activities.Eft.StoreAndForward.Offline.Handlers
{
    /// <summary>
    /// Approves offline a payment the processor cannot take now: the card is read on the PIN pad
    /// where the register has one; unless the store-and-forward rules reject it, it is recorded as
    /// a CyraVel row and queued for forwarding, settled as captured now.
    /// </summary>
    public class HandleStoreAndForwardRequestActivity : IEftResultActivity
    {
        public EftResult Execute()
        {
            // A mobile terminal reads the card through EECCardReadRequestActivity; every other
            // terminal type uses the card data keyed on the tender.
            var cardReadResponse = new DetermineTerminalTypeActivity().Execute() == TerminalType.Mobile ? new EECCardReadRequestActivity().Execute() : KeyedCard();
            // Only the device read can give null, because KeyedCard always returns an object; null
            // is treated as a cancel.
            if (cardReadResponse == null)
            {
                return new EftResult { Status = EftResultStatus.Stop, ResponseText = Resources.OperationCanceledMessageViewText };
            }
            // Rejection is decided from the tendered amount and account number, before anything is
            // stored.
            if (new StoreAndForwardIsRejectedActivity { Amount = EftRequest.TenderedAmount, AccountNumber = cardReadResponse.AccountNumber }.Execute())
            {
                // A rejected payment is reported to the user as a failure to reach the processor.
                return new EftResult { Status = EftResultStatus.Stop, ResponseText = Resources.StoreAndForwardUnableToConnectToProcessorMessageText };
            }

            var storeAndForwardRepository = new StoreAndForwardRepository();
            // The queue entry is inserted and then read back by payment type and LookupId, the
            // same key that the capture-date update below uses.
            storeAndForwardRepository.Insert(QueueEntry(cardReadResponse));
            var lStoreAndForwardEntry = storeAndForwardRepository.GetStoreAndForwardEntryForPaymentType(EftRequest.PaymentType,
                                                                                                  EftRequest.LookupId);
            // Nothing is left outstanding because the whole tendered amount counts as captured
            // now; this is the amount passed to the capture update.
            lStoreAndForwardEntry.AmountOutstanding = 0;
            lStoreAndForwardEntry.FinanceStatus = (long) DTGResponseCode.Approval;
            // The capture time is stored as a Unix timestamp taken from local DateTime.Now.
            storeAndForwardRepository.UpdateCaptureDateInStoreAndForwardTable(EftRequest.PaymentType, EftRequest.LookupId, UnixDateTime.DateTimeToUnixTimeStamp(System.DateTime.Now), lStoreAndForwardEntry.AmountOutstanding);
            // The payment waits in the queue, so it is not online.
            return new EftResult
            {
                ProcessResult = 1,
                IsOnline = false,
                ApprovedAmount = EftRequest.TenderedAmount,
                ResponseText = Resources.StoreAndForwardOfflineReceiptText,
                CardReceipt = new StoreAndForwardReceiptBuilderActivity { CardReadResponse = cardReadResponse }.Execute()
            };
        }

        /// <summary>
        /// The card as the POS keyed it on the tender entry, at a register without a PIN pad to
        /// read one from.
        /// </summary>
        private IngenicoCardReadResponse KeyedCard()
        {
            // With no tender or no card data, the account number is empty and so is the last four.
            // A value of four characters or fewer is used whole (e.g. "abc" gives "abc"), while a
            // 16-character value gives its final 4.
            var accountNumber = EftRequest.Tender?.EncryptedCardData ?? string.Empty;
            return new IngenicoCardReadResponse
            {
                AccountNumber = accountNumber,
                AccountLastFour = accountNumber.Length > 4 ? accountNumber.Substring(accountNumber.Length - 4) : accountNumber,
                IsManual = true
            };
        }

        /// <summary>
        /// The payment's CyraVel row, saved, and its queue entry, waiting to be forwarded.
        /// </summary>
        private StoreAndForwardEntity QueueEntry(IngenicoCardReadResponse cardReadResponse)
        {
            // The CyraVel row is built from the card read, filled from the request and saved
            // before the queue entry is made, because that entry needs the row's Id.
            var cyraVelEntity = new CyraVelEntityFromStoreAndForwardActivity { CardReadResponse = cardReadResponse, RequestedAmount = EftRequest.TenderedAmount }.Execute();
            cyraVelEntity.AuthorizedAmount = EftRequest.TenderedAmount;
            cyraVelEntity.RequestType = EftRequest.RequestType;
            cyraVelEntity.TransactionNumber = EftRequest.Transaction.TransactionNumber;
            cyraVelEntity.InvoiceNumber = EftRequest.InvoiceNumber;
            cyraVelEntity.PaymentProcessorType = PaymentProcessorType.StoreAndForward;
            cyraVelEntity.Save();

            // Amounts are kept as strings through ToString, and Status starts as Pending until the
            // entry is forwarded.
            return new StoreAndForwardEntity
            {
                CyraVelEntityId = cyraVelEntity.Id,
                RmsTransactionNumber = EftRequest.Transaction.TransactionNumber,
                CashierId = EftRequest.CashierId,
                RegisterNumber = EftRequest.RegisterId,
                StoreId = EftRequest.Transaction.StoreNumberAsInt.ToString(),
                CustomerName = EftRequest.CustomerName,
                AccountNumber = cardReadResponse.AccountNumber,
                AccountLastFour = cardReadResponse.AccountLastFour,
                TenderId = EftRequest.LookupId.ToString("N"),
                TenderedAmount = EftRequest.TenderedAmount.ToString(),
                TipAmount = EftRequest.TipAmount.ToString(),
                InvoiceNumber = EftRequest.InvoiceNumber,
                PaymentType = EftRequest.PaymentType,
                RequestType = EftRequest.RequestType,
                Status = StoreAndForwardStatus.Pending
            };
        }

        /// <summary>
        /// Must be set before Execute; the card read, the rejection check, the stored rows and the
        /// result all read it.
        /// </summary>
        public EftRequest EftRequest { get; set; }
    }
}
