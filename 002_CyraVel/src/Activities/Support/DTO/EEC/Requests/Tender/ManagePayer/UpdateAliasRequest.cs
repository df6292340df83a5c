#region Using Directives

using System.Xml.Serialization;

#endregion

namespace CyraVel.Activities.Support.DTO.EEC.Requests.Tender.ManagePayer
{
    /// <summary>
    /// Identical in shape to the create request. Only the TRANSACTIONTYPE value set on it differs.
    /// </summary>
    [XmlRoot("REQUEST")]
    public class UpdateAliasRequest : TenderSaleBaseRequest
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

        #endregion
    }
}
