#region Using Directives

using System.Xml.Serialization;

#endregion

namespace CyraVel.Activities.Support.DTO.EEC.Requests.Tender.Debit
{
    /// <summary>
    /// Every tender request shares the REQUEST root, so the root name alone does not identify an
    /// EBT sale; only the TRANSACTIONTYPE element differs at this level.
    /// </summary>
    [XmlRoot("REQUEST")]
    public class EbtSaleRequest : TenderSaleBaseRequest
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
        /// XmlSerializer writes CASHBACKAMOUNT only while this is true. It defaults to false, so
        /// setting an amount such as 5.00 without it sends no cash back element. When reading XML,
        /// it becomes true if the element is present.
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
        /// A null type is left out of the XML. As a reference type it needs no Specified flag.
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
        /// Gates INVOICENO the same way, so a non-null invoice number is still dropped while this
        /// is false.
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
