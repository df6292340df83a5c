using Newtonsoft.Json;
using CyraVel.Activities.Support;

namespace CyraVel.Activities.Support.DTO.EEC.Responses.PinPad
{
    /// <summary>
    /// An absent EXPMONTH or EXPYEAR deserializes as 0. A string value such as "05" becomes 5, so
    /// leading zeros are lost. Missing TRACK, ACCOUNT, ENTRYTYPE or CARDADDITIONALDETAILS stay
    /// null. None of these fields are checked against Result.
    /// </summary>
    public class CardSwipeActionResponse : BaseActionResponse
    {
        #region Properties

        #region Track

        /// <summary>
        /// Gets or sets the track.
        /// </summary>
        /// <value>The track.</value>
        [JsonProperty("TRACK")]
        public string Track { get; set; }

        #endregion

        #region Account

        /// <summary>
        /// Gets or sets the account.
        /// </summary>
        /// <value>The account.</value>
        [JsonProperty("ACCOUNT")]
        public string Account { get; set; }

        #endregion

        #region ExpiryMonth

        /// <summary>
        /// Gets or sets the expiry month.
        /// </summary>
        /// <value>The expiry month.</value>
        [JsonProperty("EXPMONTH")]
        public int ExpiryMonth { get; set; }

        #endregion

        #region ExpiryYear

        /// <summary>
        /// Gets or sets the expiry year.
        /// </summary>
        /// <value>The expiry year.</value>
        [JsonProperty("EXPYEAR")]
        public int ExpiryYear { get; set; }

        #endregion

        #region EntryType

        /// <summary>
        /// Gets or sets the type of the entry.
        /// </summary>
        /// <value>The type of the entry.</value>
        [JsonProperty("ENTRYTYPE")]
        public string EntryType { get; set; }

        #endregion

        #region CardAdditionalDetails

        /// <summary>
        /// Gets or sets the card additional details.
        /// </summary>
        /// <value>The card additional details.</value>
        [JsonProperty("CARDADDITIONALDETAILS")]
        public string CardAdditionalDetails { get; set; }

        #endregion

        #endregion

        /// <summary>
        /// How the PIN pad service ended the read.
        /// </summary>
        public ActionCompletionStatus CompletionStatus { get; set; }

        /// <summary>
        /// The card as the PIN pad service read it.
        /// </summary>
        public CardSwipeResponseData data { get; set; }
    }

    public class CardSwipeResponseData
    {
        public string track { get; set; }
        public int track2Size { get; set; }
        public string enteredAccount { get; set; }
        /// <summary>
        /// MMYY.
        /// </summary>
        public string expireDate { get; set; }
        public string ksn { get; set; }
        public bool manualCode { get; set; }
    }
}
