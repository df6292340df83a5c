/*
 * Voids the approved card refunds of a handler result, all inside the constructor, so creating the
 * object runs the voids. Each matching result becomes one void-return request, and that request
 * goes to the handler the factory picks for the result's processor type.
 */
using System;
using System.Linq;
using RetailHero.POS.Core.Shared.Contracts.Models;
using CyraVel.Activities.Eft.Processors;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Activities.Support.Enums.Eft;
using CyraVel.Data.Enums;

namespace CyraVel.Activities.Support.Process
{
    /// <summary>
    /// Reverses the card refunds of a cancelled return: each approved credit result of the
    /// handler result is voided at the processor that approved it, with the card it was paid with.
    /// </summary>
    public class ReturnProcess
    {
        public ReturnProcess(ITransaction transaction, EftHandlerResult eftHandlerResult, string encryptedCardData)
        {
            // Only OK and Partial results paid by Credit or CreditOnly are voided. A declined
            // result, another tender type, or an empty result list sends nothing.
            var refunds = eftHandlerResult.EftResult
                .Where(eftResult => (eftResult.Status == EftResultStatus.OK || eftResult.Status == EftResultStatus.Partial)
                    && (eftResult.TenderType == TenderType.Credit || eftResult.TenderType == TenderType.CreditOnly));

            foreach (var refund in refunds.ToList())
            {
                // A fresh LookupId is made per void. With ApprovedAmount 12.50 on a TenderedAmount
                // of 20, the void is for 12.50; with no approved amount, the tendered 20 is used.
                var voidRequest = new EftRequest
                {
                    LookupId = Guid.NewGuid(),
                    Transaction = transaction,
                    PaymentType = PaymentType.Void,
                    RequestType = RequestType.VoidReturn,
                    PaymentProcessorType = refund.PaymentProcessorType,
                    TenderType = refund.TenderType,
                    TenderName = refund.TenderName,
                    TenderedAmount = refund.ApprovedAmount ?? refund.TenderedAmount,
                    OriginalTransactionNo = refund.ReferenceId,
                    PlugInAccountNumber = encryptedCardData
                };
                voidRequest.LastRequest.TransactionNo = transaction.TransactionNumber.ToString();

                // The voids run one at a time in result order, and an exception from one handler
                // stops the rest.
                ProcessorHandlerActivityFactory.Create(voidRequest.PaymentProcessorType, voidRequest).Execute();
            }
        }
    }
}
