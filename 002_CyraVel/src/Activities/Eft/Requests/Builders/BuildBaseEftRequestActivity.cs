using System;
using System.Linq;
using RetailHero.POS.Core.Shared.Contracts.Models;
using CyraVel.Activities.Common.BuildTender;
using CyraVel.Activities.Eft.Requests.Helpers;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Configuration;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Configuration;
using CyraVel.Activities.DataInteraction;
using CyraVel.Data.Enums;
using CyraVel.Data.RMS.Models;
using CyraVel.Data.RMS.Repositories;

namespace CyraVel.Activities.Eft.Requests.Builders
{
    /// <summary>
    /// Starts an EftRequest from the tender, the transaction and the tender entry. Finisher
    /// activities complete the request afterwards.
    /// </summary>
    public class BuildBaseEftRequestActivity : IResultActivity<EftRequest>
    {
        public Tender ConfiguredTender { get; set; }
        public ITransaction Transaction { get; set; }
        public ITenderEntry RmsTender { get; set; }

        /// <summary>
        /// An offline request goes to the store-and-forward queue instead of the processor.
        /// </summary>
        public bool ConnectionIsOnline { get; set; }

        private EftRequest _eftRequest = new EftRequest();

        /// <summary>
        /// Starts the given request from the tender entry, on the configured tender of the same
        /// name, and finishes it.
        /// </summary>
        public EftRequest Execute(EftRequest eftRequest, ITenderEntry rmsTender)
        {
            _eftRequest = eftRequest;
            RmsTender = rmsTender;
            Transaction = Transaction ?? eftRequest.Transaction;
            ConfiguredTender = ConfiguredTender ?? CyraVelConfiguration.Tenders.FirstOrDefault(tender => tender.Name == rmsTender.Name);
            return Execute();
        }

        public EftRequest Execute()
        {
            var eftRequest = _eftRequest;
            eftRequest.LookupId = Guid.NewGuid();
            eftRequest.Transaction = Transaction;
            eftRequest.Tender = RmsTender;
            eftRequest.TenderName = RmsTender.Name;
            eftRequest.TenderType = ConfiguredTender?.Type ?? TenderType.Not_Configured;
            eftRequest.RequestType = RequestTypeOf(eftRequest.PaymentType, eftRequest.TenderType);
            eftRequest.InvoiceNumber = Transaction.TransactionNumber.ToString();
            eftRequest.TransactionId = eftRequest.LookupId.ToString("N");
            eftRequest.LastRequest.TransactionNo = eftRequest.InvoiceNumber;
            eftRequest.RetryCount = CyraVelConfiguration.RetryCount;
            eftRequest.PaymentMethodDescriptor = new PaymentMethodDescriptor { PaymentMethodType = RmsTender.Name };
            eftRequest.RequestedAmounts[RequestedAmountType.TransactionAmount] = Math.Abs(RmsTender.Amount);
            eftRequest.TenderedAmount = Math.Abs(RmsTender.Amount);
            eftRequest.PaymentProcessorType = ConnectionIsOnline
                ? new DeterminePaymentProcessorTypeActivity { EftRequest = eftRequest }.Execute()
                : PaymentProcessorType.StoreAndForward;
            if (eftRequest.PaymentType == PaymentType.DependentReturn || eftRequest.PaymentType == PaymentType.Void)
            {
                SetParent(eftRequest);
            }

            return EftRequestBuilderActivityFactory.Create(eftRequest).Execute();
        }

        /// <summary>
        /// A dependent refund or a void names the payment of the original transaction that it
        /// takes back: its transaction at the processor, its date and the batch it ran in.
        /// </summary>
        private void SetParent(EftRequest eftRequest)
        {
            var parent = new CyraVelEntityParentQueryActivity { Transaction = Transaction, Tender = RmsTender, CyraVelRepository = new CyraVelRepository() }.Execute();
            eftRequest.ParentCyraVelEntity = parent;
            if (parent == null)
            {
                return;
            }

            eftRequest.OriginalTransactionNo = parent.ReferenceId;
            eftRequest.OriginalTransactionDate = parent.RecordTime.ToString("yyyyMMdd");
            eftRequest.OriginalBatchNo = new TransactionRepository().Get(new TransactionEntity { RecordId = parent.TransactionNumber })?.BatchNumber.ToString();
        }

        /// <summary>
        /// The request type a payment type asks the processor for; a debit tender's card is run as
        /// debit.
        /// </summary>
        private static RequestType RequestTypeOf(PaymentType paymentType, TenderType tenderType)
        {
            var debit = paymentType == PaymentType.Debit || tenderType == TenderType.Debit;
            switch (paymentType)
            {
                case PaymentType.IndependentReturn:
                case PaymentType.DependentReturn:
                    return debit ? RequestType.DebitRefund : RequestType.Return;
                case PaymentType.Void:
                    return debit ? RequestType.VoidDebitPurchase : RequestType.VoidSale;
                default:
                    return debit ? RequestType.DebitPurchase : RequestType.Sale;
            }
        }

        /// <summary>
        /// Tips are offered on credit sales when the settings enable them.
        /// </summary>
        bool ShouldDisplayTipSelection(EftRequest r) => CyraVelConfiguration.TipsEnabled && r.PaymentType == PaymentType.Sale;
    }
}
