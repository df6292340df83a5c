using Newtonsoft.Json;

namespace CyraVel.Activities.Support.DTO.EEC.Responses.PinPad
{
    /// <summary>
    /// Maps DEBITORCREDIT, the reverse of the property name. The value is null when the element is
    /// absent.
    /// </summary>
    public class CreditOrDebitActionResponse : BaseActionResponse
    {
        #region Properties

        #region CreditDebit

        /// <summary>
        /// Gets or sets the credit debit.
        /// </summary>
        /// <value>The credit debit.</value>
        [JsonProperty("DEBITORCREDIT")]
        public string CreditDebit { get; set; }

        #endregion

        #endregion
    }
}
