/*
 * Typed form of a credit response: the constructor copies CreditRawResponse field by field,
 * turning card type, brand and entry method into enums and the text expiration into a nullable
 * date.
 */
using System;
using System.Globalization;
using CyraVel.Activities.Support.Enums;

namespace CyraVel.Activities.Support.DTO.DTG.Responses
{
    internal class CreditResponse
    {
        public string ResponseCode { get; set; }

        public string ResponseDescription { get; set; }

        public string TransactionId { get; set; }

        public decimal Amount { get; set; }

        public decimal TaxAmount { get; set; }

        public decimal GratuityAmount { get; set; }

        public decimal CardBalance { get; set; }

        public DTGCardType CardType { get; set; }

        public DTGCardBrand CardBrand { get; set; }

        public string MaskedAccountNumber { get; set; }

        public DateTime? Expiration { get; set; }

        public DTGEntryMethod EntryMethod { get; set; }

        public string CardholderName { get; set; }

        public string ProcessorResponse { get; set; }

        public string ApprovalCode { get; set; }

        public string ReceiptId { get; set; }

        /// <summary>
        /// Leaves every property at its default, so callers set fields themselves.
        /// </summary>
        public CreditResponse()
        {
        }

        /// <summary>
        /// Reads the gateway's codes into their enums and its MMYY expiration into a date (null
        /// when it is not one); a code outside the tables throws.
        /// </summary>
        public CreditResponse(CreditRawResponse rawResponse)
        {
            // A null rawResponse throws NullReferenceException here.
            ResponseCode = rawResponse.ResponseCode;
            ResponseDescription = rawResponse.ResponseDescription;
            TransactionId = rawResponse.TransactionId;
            Amount = rawResponse.Amount;
            TaxAmount = rawResponse.TaxAmount;
            GratuityAmount = rawResponse.GratuityAmount;
            CardBalance = rawResponse.CardBalance;
            // An exception from any of the three lookups escapes the constructor, so the caller
            // gets no partly filled response.
            CardType = DTGCardTypeValue.Instance.GetCardType(rawResponse.CardType);
            CardBrand = DTGCardBrandLabel.Instance.GetCardBrand(rawResponse.CardBrand);
            MaskedAccountNumber = rawResponse.MaskedAccountNumber;
            DateTime expiration;
            // Example: "0825" gives 1 August 2025, the day defaulting to 1 and the two-digit year
            // read through the invariant calendar; null, empty or "1325" give null rather than
            // throwing.
            Expiration = DateTime.TryParseExact(rawResponse.ExpirationDate, "MMyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out expiration) ? expiration : (DateTime?)null;
            EntryMethod = DTGEntryMethodValue.Instance.GetEntryMethod(rawResponse.EntryMethod);
            CardholderName = rawResponse.CardholderName;
            ProcessorResponse = rawResponse.ProcessorResponse;
            ApprovalCode = rawResponse.ApprovalCode;
            ReceiptId = rawResponse.ReceiptId;
        }
    }
}
