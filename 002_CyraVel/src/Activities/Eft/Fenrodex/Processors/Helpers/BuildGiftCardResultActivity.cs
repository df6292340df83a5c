using System.Globalization;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.DirectFenrodex;
using CyraVel.Activities.Support.DTO.Eft.Fenrodex;

namespace CyraVel.Activities.Eft.Fenrodex.Processors.Helpers
{
    /// <summary>
    /// The result of a gift card operation from the gift card service's reply: its status, the
    /// amount approved, the balance left on the card and the service's text, under the reference
    /// (the order id) the request was sent with.
    /// </summary>
    public class BuildGiftCardResultActivity : IBuildGiftCardResultActivity
    {
        public string ReferenceId { get; set; }
        public FenrodexGiftCardResponse GiftCardResponse { get; set; }

        public FenrodexResult Execute()
        {
            return new FenrodexResult
            {
                ReferenceId = ReferenceId,
                ApprovedAmount = Amount(GiftCardResponse.ApprovedAmount),
                RemainingBalance = Amount(GiftCardResponse.RemainingBalance),
                ResponseCodeText = GiftCardResponse.getResponseCodeText(),
                ResponseStatus = new DetermineFenrodexResponseStatusActivity { GiftCardResponse = GiftCardResponse }.Execute()
            };
        }

        /// <summary>
        /// An amount of the reply; null where the reply has none.
        /// </summary>
        private static decimal? Amount(string value)
        {
            return string.IsNullOrEmpty(value) ? (decimal?)null : decimal.Parse(value, CultureInfo.InvariantCulture);
        }
    }
}
