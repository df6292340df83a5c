#region Using Directives

using System.Xml.Serialization;

#endregion

namespace CyraVel.Activities.Support.DTO.EEC.Requests.Tender.ManagePayer
{
    /// <summary>
    /// Adds nothing to the base except its own TRANSACTIONTYPE element. The REQUEST root name
    /// matches every other request.
    /// </summary>
    [XmlRoot("REQUEST")]
    public class CreateAliasRequest : TenderSaleBaseRequest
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
