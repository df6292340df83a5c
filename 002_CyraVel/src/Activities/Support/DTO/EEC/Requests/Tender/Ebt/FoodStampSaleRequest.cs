#region Using Directives

using System.Xml.Serialization;

#endregion

namespace CyraVel.Activities.Support.DTO.EEC.Requests.Tender.Ebt
{
    /// <summary>
    /// Uses the same REQUEST root as the EBT sale and the alias requests, so the root does not mark
    /// this as a food stamp sale.
    /// </summary>
    [XmlRoot("REQUEST")]
    public class FoodStampSaleRequest : TenderSaleBaseRequest
    {
        #region Properties

        #region CashBackAmount

        private decimal _cashBackAmount;

        /// <summary>
        /// Gets or sets the cash back amount.
        /// </summary>
        /// <value>The cash back amount.</value>
        [XmlElement("CASHBACKAMOUNT")]
        public decimal CashBackAmount
        {
            set { _cashBackAmount = value; }
            get { return _cashBackAmount; }
        }

        #endregion

        #region CashBackAmountSpecified

        /// <summary>
        /// CASHBACKAMOUNT is serialized only when this is true. The default false means an amount
        /// of, say, 10.00 is silently omitted unless this is also set.
        /// </summary>
        private bool _cashBackAmountSpecified;

        /// <summary>
        /// Gets or sets a value indicating whether [cash back amount specified].
        /// </summary>
        /// <value><c>true</c> if [cash back amount specified]; otherwise, <c>false</c>.</value>
        [XmlIgnore]
        public bool CashBackAmountSpecified
        {
            set { _cashBackAmountSpecified = value; }
            get { return _cashBackAmountSpecified; }
        }

        #endregion

        #region EBTType
        /// <summary>
        /// A null value omits EBTTYPE entirely.
        /// </summary>
        private string _ebtType;
        /// <summary>
        /// Gets or sets the type of the ebt.
        /// </summary>
        /// <value>The type of the ebt.</value>
        [XmlElement("EBTTYPE")]
        public string EBTType
        {
            set { _ebtType = value; }
            get { return _ebtType; }
        }
        #endregion

        #region InvoiceNumber
        private string _invoiceNumber;
        /// <summary>
        /// Gets or sets the invoice number.
        /// </summary>
        /// <value>The invoice number.</value>
        [XmlElement("INVOICENO")]
        public string InvoiceNumber
        {
            set { _invoiceNumber = value; }
            get { return _invoiceNumber; }
        }
        #endregion

        #region InvoiceNumberSpecified

        /// <summary>
        /// INVOICENO follows the same rule: it is written only when this flag is true, whatever
        /// InvoiceNumber holds.
        /// </summary>
        private bool _invoiceNumberSpecified;

        /// <summary>
        /// Gets or sets a value indicating whether [invoice number specified].
        /// </summary>
        /// <value><c>true</c> if [invoice number specified]; otherwise, <c>false</c>.</value>
        [XmlIgnore]
        public bool InvoiceNumberSpecified
        {
            set { _invoiceNumberSpecified = value; }
            get { return _invoiceNumberSpecified; }
        }

        #endregion
        #region TransactionType
        /// <summary>
        /// Gets or sets the type of the transaction.
        /// </summary>
        /// <value>The type of the transaction.</value>
        [XmlElement("TRANSACTIONTYPE")]
        public override string TransactionType { get; set; }
        #endregion

        #endregion
    }
}
