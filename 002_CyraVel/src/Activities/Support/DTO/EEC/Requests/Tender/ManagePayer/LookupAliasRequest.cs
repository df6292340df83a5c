#region Using Directives

using System.Xml.Serialization;

#endregion

namespace CyraVel.Activities.Support.DTO.EEC.Requests.Tender.ManagePayer
{
    /// <summary>
    /// Shares the REQUEST root with the other payer requests and differs only by TRANSACTIONTYPE
    /// and ALIAS.
    /// </summary>
    [XmlRoot("REQUEST")]
    public class LookupAliasRequest : TenderSaleBaseRequest
    {
        #region Properties
        #region TransactionType
        /// <summary>
        /// Gets or sets the type of the transaction.
        /// </summary>
        /// <value>The type of the transaction.</value>
        [XmlElement("TRANSACTIONTYPE")]
        public override string TransactionType { get; set; }
        #endregion

        #region Alias
        /// <summary>
        /// With no Specified flag, a null alias leaves the ALIAS element out.
        /// </summary>
        private string _alias;

        /// <summary>
        /// The alias
        /// </summary>
        [XmlElement("ALIAS")]
        public string Alias
        {
            get { return _alias; }
            set { _alias = value; }
        }
        #endregion

        #endregion
    }
}
