using RetailHero.POS.Core.Shared.Contracts.Models;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Configuration;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Activities.Support.Enums.Configuration;
using CyraVel.Configuration;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CyraVel.Activities.Eft.Requests.Helpers
{
    /// <summary>
    /// Activity determines what if any gift actions are needed for the provided transaction.
    /// </summary>
    public class DetermineGiftActionActivity : IResultActivity<LinkedList<EftRequest>>
    {
        /// <summary>
        /// The gift cards on the transaction.
        /// </summary>
        private LinkedList<EftRequest> giftCardsOnTransaction;

        /// <summary>
        /// Collection that holds gift card activation and redemption informaiton
        /// </summary>
        private Dictionary<String, GiftCard> giftCardActivationRedemption;

        /// <summary>
        /// The transaction to determine any gift actions.
        /// </summary>
        public ITransaction Transaction { get; set; }

        /// <summary>
        /// Execute response is a list of eft requests to process for gift card itemes.
        /// </summary>
        /// <returns></returns>
        public LinkedList<EftRequest> Execute()
        {
            // Create a dictionary that will let us look up gift cards by sku
            giftCardActivationRedemption = CyraVelConfiguration.GiftCards.ToDictionary(e => e.ItemLookupCode, e => e);

            // Make sure we have gift cards on the transaction.
            if (Transaction.Lines.FirstOrDefault(e => giftCardActivationRedemption.ContainsKey(e.ItemID)) != null)
            {
                // One request is built per configured gift card whose Sku matches at least one
                // line. Duplicate lines for the same Sku still give a single request, because the
                // dictionary keys are unique.
                giftCardsOnTransaction = new LinkedList<EftRequest>(giftCardActivationRedemption
                    .Where(e => Transaction.Lines
                        .Any(x => x.ItemID == e.Value.ItemLookupCode))
                        .Select(e => e.Value).Select(x => new EftRequest
                            {
                                GiftCard = x, EndorsementRequest = new EndorsementRequest(),
                                Transaction = Transaction, IsEftTransaction = true,
                                PaymentProcessorType = Data.Enums.PaymentProcessorType.Fenrodex,
                                TenderType = Data.Enums.TenderType.GiftCard, TenderName = x.Description,
                                LookupId = Guid.NewGuid(), InvoiceNumber = Transaction.TransactionNumber.ToString()
                            }));

                // Iterate through each gift card item for each gift card.
                foreach (var giftCardsRequest in giftCardsOnTransaction)
                {
                    // The requests were just created with an EndorsementRequest, so this guard
                    // only matters if that construction changes.
                    if (giftCardsRequest.EndorsementRequest == null)
                    {
                        giftCardsRequest.EndorsementRequest = new EndorsementRequest();
                    }

                    // The amount is a sum of line quantities, not prices. For example, lines of 2
                    // and -1 give 1.
                    double requestAmount;

                    // Gift card that is returned has no cods and is processed via a void transaction or return transaction:
                    // No P key, or T key.
                    if(giftCardsRequest.GiftCard == null 
                        || !giftCardsRequest.GiftCard.GiftCods.Any())
                    {
                        // Create a reward transaction for these items.
                        requestAmount = Transaction.Lines
                            .Where(e => e.ItemID == giftCardsRequest.GiftCard.ItemLookupCode
                                && e.Quantity < 0)
                            .Select(e => e.Quantity)
                            .Sum();
                    }

                    // There are cods that need to be processed.
                    else
                    {
                        // Sums quantities over every line whose ItemID is the OnSaleSku of any of
                        // the card's cods.
                        requestAmount = Transaction.Lines
                            .Where(e => giftCardsRequest.GiftCard.GiftCods
                                .Any(x => x.OnSaleSku == e.ItemID))
                            .Select(e => e.Quantity)
                            .Sum();
                    }

                    // Determine the request type.
                    var giftCardType = giftCardsRequest.GiftCard.GiftCods.First().Type;
                    // Only the first cod's Type decides the handling, even when a card has several
                    // cods.
                    if (giftCardType == GiftCardType.Activation)
                    {
                        // Process a reversal for a voided amount.
                        if (requestAmount < 0)
                        {
                            // A negative activation total, such as -2, becomes 2 and is flagged
                            // for reversal, so the stored amount is always non-negative.
                            requestAmount = Math.Abs(requestAmount);
                            // Because the amount is made positive first, GetGiftPaymentType sees a
                            // positive value and returns GiftActivate, not ReverseGift.
                            giftCardsRequest.EndorsementRequest.IsReversalRequired = true;
                        }
                    }
                    else if (giftCardType == GiftCardType.Redemption)
                    {
                        // make sure the amount is positive.
                        if (requestAmount < 0)
                        {
                            // Redemption keeps no sign or reversal flag; -3 and 3 give the same
                            // request.
                            requestAmount = Math.Abs(requestAmount);
                        }
                    }

                    // Determine the payment type.
                    giftCardsRequest.PaymentType = GetGiftPaymentType(giftCardType, requestAmount);

                    // Determine the type of request.
                    giftCardsRequest.RequestType = GetGiftRequestType(giftCardType);

                    // Determine the amount of the transaction (Absolute value).
                    giftCardsRequest.TenderedAmount = (decimal)requestAmount;
                    giftCardsRequest.RequestedAmounts[Common.BuildTender.RequestedAmountType.TransactionAmount] = (decimal)requestAmount;
                }
            }

            // This stays null when no line matches a configured gift card Sku, so callers must
            // handle a null result.
            return giftCardsOnTransaction;
        }

        /// <summary>
        /// This item is a gift card return save it off so its passed one at a time to the requests.
        /// </summary>
        /// <param name="transactionItem"></param>
        private void AddGiftCardReturnRequest(ITransactionItem transactionItem)
        {
            // Builds a single voucher request from one line. The quantity is used as the amount,
            // and the first tender line is used as the tender. This throws if there are no tender
            // lines.
            EftRequest newEftRequest = new EftRequest
            {
                TenderedAmount = (decimal)transactionItem.Quantity,
                PaymentType = GetGiftPaymentType(GiftCardType.Voucher, transactionItem.Quantity),
                RequestType = GetGiftRequestType(GiftCardType.Voucher),
                PaymentProcessorType = Data.Enums.PaymentProcessorType.Fenrodex,
                OrderId = OrderNumberGenerator.GetNewOrderNumber(),
                Tender = Transaction.TenderLines.First(),
                PaymentMethod = Common.BuildTender.PaymentMethod.Swiped,
                Transaction = Transaction,
                IsEftTransaction = true,
                EndorsementRequest = new EndorsementRequest
                {
                    IsReversalRequired = false
                }
            };

            // The tender built above is handed to the sync activity, and its result replaces it.
            SyncRmsTenderPostConversionActivity syncTenderActivity = new SyncRmsTenderPostConversionActivity { Tender = newEftRequest.Tender, EftRequest = newEftRequest };
            newEftRequest.Tender = syncTenderActivity.Execute();

            // Appends to the shared list, which must already exist from Execute.
            giftCardsOnTransaction.AddLast(newEftRequest);
        }


        /// <summary>
        /// Handle a gift card that is doing a custom activation or redemption.
        /// </summary>
        /// <param name="transactionItem"></param>
        private void AddCustomGiftCardRequest(ITransactionItem transactionItem)
        {
            // This builds the same voucher request as AddGiftCardReturnRequest.
            EftRequest newEftRequest = new EftRequest
            {
                TenderedAmount = (decimal)transactionItem.Quantity,
                PaymentType = GetGiftPaymentType(GiftCardType.Voucher, transactionItem.Quantity),
                RequestType = GetGiftRequestType(GiftCardType.Voucher),
                PaymentProcessorType = Data.Enums.PaymentProcessorType.Fenrodex,
                OrderId = OrderNumberGenerator.GetNewOrderNumber(),
                Tender = Transaction.TenderLines.First(),
                PaymentMethod = Common.BuildTender.PaymentMethod.Swiped,
                Transaction = Transaction,
                IsEftTransaction = true,
                EndorsementRequest = new EndorsementRequest
                {
                    IsReversalRequired = false
                }
            };

            SyncRmsTenderPostConversionActivity syncTenderActivity = new SyncRmsTenderPostConversionActivity { Tender = newEftRequest.Tender, EftRequest = newEftRequest };
            newEftRequest.Tender = syncTenderActivity.Execute();

            giftCardsOnTransaction.AddLast(newEftRequest);
        }

        /// <summary>
        /// Determine the gift card payment type.
        /// </summary>
        /// <param name="giftCardType"></param>
        /// <param name="amount"></param>
        /// <returns></returns>
        private Data.Enums.PaymentType GetGiftPaymentType(GiftCardType giftCardType, double amount)
        {
            // With Activation and an amount of exactly zero, neither branch matches, so the
            // default enum value is returned.
            Data.Enums.PaymentType response = default(Data.Enums.PaymentType);

            // Determine the request type.
            switch (giftCardType)
            {
                // The sign of the amount picks between activation and reversal. For example, 5
                // gives GiftActivate and -5 gives ReverseGift.
                case GiftCardType.Activation:
                    // Activation card.
                    if (amount > 0)
                    {
                        response = Data.Enums.PaymentType.GiftActivate;
                    }
                    else if (amount < 0)
                    {
                        response = Data.Enums.PaymentType.ReverseGift;
                    }
                    break;
                case GiftCardType.Redemption:
                    // Redemption card.
                    response = Data.Enums.PaymentType.GiftRedeem;
                    break;
                case GiftCardType.Reload:
                    // Reload.
                    response = Data.Enums.PaymentType.GiftReload;
                    break;
                // Custom and any unlisted type both issue a new card.
                case GiftCardType.Custom:
                default:
                    // Custom card.
                    response = Data.Enums.PaymentType.GiftIssue;
                    break;
            }

            return response;
        }

        /// <summary>
        /// Determine the request type.
        /// </summary>
        /// <param name="giftCardType"></param>
        /// <returns></returns>
        private Data.Enums.RequestType GetGiftRequestType(GiftCardType giftCardType)
        {
            // This mirrors GetGiftPaymentType and maps each card type to its matching request
            // type.
            Data.Enums.RequestType response = default(Data.Enums.RequestType);

            // Determine the request type
            switch (giftCardType)
            {
                case GiftCardType.Activation:
                    // Activation card.
                    response = Data.Enums.RequestType.GiftActivation;
                    break;
                case GiftCardType.Redemption:
                    // Redemption card.
                    response = Data.Enums.RequestType.GiftRedeem;
                    break;
                case GiftCardType.Reload:
                    // Reload card.
                    response = Data.Enums.RequestType.GiftReload;
                    break;
                // Custom and any unlisted type both issue a new card.
                case GiftCardType.Custom:
                default:
                    // Custom card.
                    response = Data.Enums.RequestType.GiftIssue;
                    break;
            }

            return response;
        }

    }
}
