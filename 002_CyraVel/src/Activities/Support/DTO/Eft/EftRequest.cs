namespace CyraVel.Activities.Support.DTO.Eft
{
    using global::RetailHero.POS.Core.Shared.Contracts.Models;
    using global::CyraVel.Activities.Support.DTO.Configuration;
    using global::CyraVel.Data.Enums;
    using global::CyraVel.Data.RMS.Models;
    using global::CyraVel.Activities.Support.Enums;
    using global::CyraVel.Activities.Common.BuildTender;
    using System;
    using System.Collections.Generic;

    public class EftRequest
    {
        public Guid LookupId { get; set; }
        public Guid TenderId { get; set; }
        /// <summary>
        /// Defaults describe a plain single credit sale with no tender or processor chosen until
        /// set.
        /// </summary>
        public bool IsSplitTender { get; set; } = false;
        public bool CanRequestManual { get; set; } = true;
        public TenderType TenderType { get; set; } = TenderType.Not_Configured;
        public string TenderName { get; set; }
        public decimal TenderedAmount { get; set; }
        public PaymentType PaymentType { get; set; } = PaymentType.Sale;
        public RequestType RequestType { get; set; } = RequestType.Sale;
        public PaymentProcessorType PaymentProcessorType { get; set; } = PaymentProcessorType.Unknown;
        public ITransactionItem entry { get; set; }
        public string OrderId { get; set; }
        public bool IsFirstTender { get; set; } = false;
        public decimal TipAmount { get; set; } = 0;
        public string InvoiceNumber { get; set; }
        public int CashierId { get; set; }
        public int RegisterId { get; set; }
        /// <summary>
        /// Customer and parent-order values are read through Transaction on each access; with no
        /// Transaction they give 0, null or RequestType.Undefined.
        /// </summary>
        public int CustomerId { get => Transaction?.CustomerId ?? 0; }
        public string CustomerAddress { get => Transaction?.CustomerAddress; }
        public string CustomerPostalCode { get => Transaction?.CustomerPostalCode; }
        public string CustomerName { get => Transaction?.CustomerName; }
        public long ParentOrderId { get => Transaction?.ParentOrderId ?? 0; }
        public string ParentReferenceId { get => Transaction?.ParentReferenceId; }
        public RequestType ParentRequestType { get => (RequestType?)Transaction?.ParentRequestType ?? RequestType.Undefined; }
        /// <summary>
        /// True only once Tender has been assigned; it is not stored separately.
        /// </summary>
        public bool TenderIsDefined { get => Tender != null; }
        public ITenderEntry Tender { get; set; }

        /// <summary>
        /// These flags only test for null, so an empty account number still counts as defined.
        /// </summary>
        public bool ParentCardDataIsDefined { get => this.ParentCardData != null; }
        public bool ParentCardAccountNumberIsDefined { get => this.ParentCardAccountNumber != null; }

        // card reader
        public CardReadData ParentCardData { get; set; }
        public string ParentCardAccountNumber { get; set; }

        public bool ParentCyraVelEntityIsDefined { get => ParentCyraVelEntity != null; }
        public CyraVelEntity ParentCyraVelEntity { get; set; }
        /// <summary>
        /// Setting or replacing Transaction changes every customer and parent getter above at once.
        /// </summary>
        public ITransaction Transaction { get; set; }

        // processor exchange
        public string MerchantId { get; set; }
        public string TerminalId { get; set; }
        public string TransactionId { get; set; }
        public string TenderCode { get; set; }
        public decimal TaxAmount { get; set; }
        public string PurchaseOrderNumber { get; set; }
        public TerminalType TerminalType { get; set; }
        public TenderInputType TenderInputMode { get; set; }
        public string PlugInAccountNumber { get; set; }
        public string HostPayAccountToken { get; set; }
        public string EncryptedSP2Token { get; set; }
        public GiftCard GiftCard { get; set; }
        /// <summary>
        /// Whether the gift card request reverses what it names, as for a voided activation.
        /// </summary>
        public EndorsementRequest EndorsementRequest { get; set; }
        /// <summary>
        /// True for a request that the plug-in sends to its payment processor itself.
        /// </summary>
        public bool IsEftTransaction { get; set; }
        /// <summary>
        /// What the transaction still owes after this gift card pays.
        /// </summary>
        public decimal RewardBalance { get; set; }

        // reply of the processor, and the original transaction a dependent request refers to
        public string AuthorizationCode { get; set; }
        public string CardIssuer { get; set; }
        public string DisplayMessage { get; set; }
        public string ResponseCode { get; set; }
        public string ResponseText { get; set; }
        public string OriginalBatchNo { get; set; }
        public string OriginalMerchantId { get; set; }
        public string OriginalTransactionDate { get; set; }
        public string OriginalTransactionTime { get; set; }
        public string OriginalTransactionNo { get; set; }
        public int OriginalTransactionSequenceNumber { get; set; }

        // request building
        public PaymentMethod PaymentMethod { get; set; }
        public PaymentMethodDescriptor PaymentMethodDescriptor { get; set; }
        public Dictionary<RequestedAmountType, decimal?> RequestedAmounts { get; } = new Dictionary<RequestedAmountType, decimal?> { { RequestedAmountType.TransactionAmount, null } };
        public DisplayMessage AgentDisplayMessage { get; set; }
        public int RetryCount { get; set; }
        /// <summary>
        /// The processor exchange this request last made: the transaction and batch it ran under
        /// and how it ended.
        /// </summary>
        public LastEftRequest LastRequest { get; set; } = new LastEftRequest();

        // merchant
        /// <summary>
        /// The POS tender type the payment goes to; 1 is the default cash tender.
        /// </summary>
        public int SelectedMerchantTenderTypeId { get; set; }
        public string CustomMerchantName { get; set; }
        public MerchantNamesInfo MerchantName { get; set; }
    }
}
