using CyraVel.Data.Enums;

namespace CyraVel.Activities.Support.DTO.DTG.Contracts
{
    /// <summary>
    /// The body of a payment posted to the payment service's DoPayment.
    /// </summary>
    public class DTGPaymentData
    {
        public DTGPaymentRequest Request { get; set; }
    }

    /// <summary>
    /// A payment of the store: a sale or a return, its request type and its tender type's number.
    /// </summary>
    public class DTGPaymentRequest
    {
        public string StoreNumber { get; set; }

        public DTGSaleTransaction Payment { get; set; }

        public RequestType request_type { get; set; }

        public int TenderType { get; set; }
    }

    /// <summary>
    /// A sale as the payment service takes it: amounts as text and the receipt numbers drawn for
    /// it.
    /// </summary>
    public class DTGSaleTransaction
    {
        public string Amount { get; set; }

        public string Gratuity { get; set; }

        public long ReqReceiptNumber { get; set; }

        public long GReceiptNumber { get; set; }

        public string InvoiceNumber { get; set; }
    }

    /// <summary>
    /// A return names the card's last four digits as well.
    /// </summary>
    public class DTGReturnTransaction : DTGSaleTransaction
    {
        public string LastFourDigit { get; set; }
    }
}
