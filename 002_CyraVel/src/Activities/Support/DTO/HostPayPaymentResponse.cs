namespace CyraVel.Activities.Support.DTO
{
    using System.Runtime.Serialization;
    using CyraVel.Activities.Support.Enums;

    /// <summary>
    ///     HostPay Payment Response object from invoking an VTP method.
    /// </summary>
    [DataContract]
    public sealed class HostPayPaymentResponse
    {
        #region Public properties

        /// <summary>
        ///     Gets or sets the response code enum
        /// </summary>
        [DataMember]
        public HostPayResponseCode ResponseCode { get; set; }

        /// <summary>
        ///     Gets or sets the response code
        /// </summary>
        [DataMember]
        public string ResponseCodeText { get; set; }

        /// <summary>
        ///     Gets or sets the secondary response code offered by HostPay to triage
        /// </summary>
        [DataMember]
        public HostPaySecondaryResponseCode SecondaryResponseCode { get; set; }

        /// <summary>
        ///     Gets or sets a value indicating whether the RetryRecommended
        /// </summary>
        [DataMember]
        public bool RetryRecommended { get; set; }

        /// <summary>
        ///     Gets or sets a value indicating whether resubmittable
        /// </summary>
        [DataMember]
        public bool Resubmittable { get; set; }

        /// <summary>
        ///     Gets or sets the authorized amount
        /// </summary>
        [DataMember]
        public decimal AuthorizedAmount { get; set; }

        /// <summary>
        ///     Gets or sets the authorized card BIN
        /// </summary>
        [DataMember]
        public string Bin { get; set; }

        /// <summary>
        ///     Gets or sets the captured amount
        /// </summary>
        [DataMember]
        public decimal CapturedAmount { get; set; }

        /// <summary>
        ///     Gets or sets the credited amount
        /// </summary>
        [DataMember]
        public decimal CreditedAmount { get; set; }

        /// <summary>
        ///     Gets or sets the credit card verification
        /// </summary>
        [DataMember]
        public HostPayCreditCardVerificationCode CreditCardVerificationResponse { get; set; }

        /// <summary>
        ///     Gets or sets the AVSCode
        /// </summary>
        [DataMember]
        public HostPayAVSCode AVSCode { get; set; }

        /// <summary>
        ///     Gets or sets the original amount authorized in dependent transactions
        /// </summary>
        [DataMember]
        public decimal OriginalAuthorizedAmount { get; set; }

        /// <summary>
        ///     Gets or sets the requested amount for this operation
        /// </summary>
        [DataMember]
        public decimal RequestedAmount { get; set; }

        /// <summary>
        ///     Gets or sets the state of the transaction
        /// </summary>
        [DataMember]
        public HostPayQueryPaymentState State { get; set; }

        /// <summary>
        ///     Gets or sets the type of transaction submitted to HostPay
        /// </summary>
        [DataMember]
        public HostPayChargeType InitialAction { get; set; }

        /// <summary>
        ///     Gets or sets the original response code
        /// </summary>
        [DataMember]
        public HostPayResponseCode OriginalResponseCode { get; set; }

        /// <summary>
        ///     Gets or sets the original response code text
        /// </summary>
        [DataMember]
        public string OriginalResponseCodeText { get; set; }

        /// <summary>
        ///     Gets or sets the original secondary response code
        /// </summary>
        [DataMember]
        public HostPaySecondaryResponseCode OriginalSecondaryResponseCode { get; set; }

        /// <summary>
        ///     Gets or sets the payment bank approval code
        /// </summary>
        [DataMember]
        public string BankApprovalCode { get; set; }

        /// <summary>
        ///     Gets or sets the cart expiration month
        /// </summary>
        [DataMember]
        public int ExpirationMonth { get; set; }

        /// <summary>
        ///     Gets or sets the cart expiration year
        /// </summary>
        [DataMember]
        public int ExpirationYear { get; set; }

        /// <summary>
        ///     Gets or sets the order id
        /// </summary>
        [DataMember]
        public string OrderId { get; set; }

        /// <summary>
        ///     Gets or sets the reference id
        /// </summary>
        [DataMember]
        public string ReferenceId { get; set; }

        /// <summary>
        ///     Gets or sets the span
        /// </summary>
        [DataMember]
        public string Span { get; set; }

        /// <summary>
        ///     Gets or sets the payer identifier
        /// </summary>
        [DataMember]
        public string PayerIdentifier { get; set; }

        /// <summary>
        ///     Gets or sets the card brand
        /// </summary>
        [DataMember]
        public HostPayCardBrand CardBrand { get; set; }

        /// <summary>
        ///     Gets or sets the batch id
        /// </summary>
        [DataMember]
        public string BatchId { get; set; }

        /// <summary>
        ///     Gets or sets the masked account number
        /// </summary>
        [DataMember]
        public string MaskedAccountNumber { get; set; }

        /// <summary>
        ///     Gets or sets the first line of billing address from the OPP
        /// </summary>
        [DataMember]
        public string BillingAddressOne { get; set; }

        /// <summary>
        ///     Gets or sets the postal code from the OPP
        /// </summary>
        [DataMember]
        public string BillingZipCode { get; set; }

        /// <summary>
        ///     Gets or sets the customer receipt from the OPP
        /// </summary>
        [DataMember]
        public string CustomerReceipt { get; set; }

        /// <summary>
        ///     Gets or sets the raw response from HostPay
        /// </summary>
        [DataMember]
        public string RawResponse { get; set; }

        /// <summary>
        ///     Gets or sets the raw payment property xml
        /// </summary>
        [DataMember]
        public string PaymentPropertyXML { get; set; }

        /// <summary>
        ///     Gets or sets the benefit balance left on the account after the transaction
        /// </summary>
        [DataMember]
        public decimal HostPayBalanceAmount { get; set; }
        #endregion

        #region Outcome

        /// <summary>
        ///     Gets a value indicating whether the transaction went through
        /// </summary>
        public bool IsSuccessful => ResponseCode == HostPayResponseCode.SuccessfulTransaction;

        /// <summary>
        ///     Gets a value indicating whether HostPay was busy and recommends sending the request again
        /// </summary>
        public bool IsBusy => RetryRecommended;

        /// <summary>
        ///     Gets a value indicating whether the request only asked the balance, for no amount
        /// </summary>
        public bool IsBalanceInquiry => RequestedAmount == 0;

        /// <summary>
        ///     Gets the response code as its number
        /// </summary>
        public string HostPayCode => ((int)ResponseCode).ToString();
        #endregion
    }
}
