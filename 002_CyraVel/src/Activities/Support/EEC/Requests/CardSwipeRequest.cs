/*
 * Shapes a card-read request for the PIN pad, with its options held in a nested data object.
 */
namespace CyraVel.Activities.Support.EEC.Requests
{
    /// <summary>
    /// Asks the PIN pad to read a card.
    /// </summary>
    public class CardSwipeRequest
    {
        /// <summary>
        /// Created with the request and get-only, so callers set the options on this instance
        /// rather than replacing it.
        /// </summary>
        public CardSwipeRequestData data { get; } = new CardSwipeRequestData();
    }

    public class CardSwipeRequestData
    {
        public bool allowManualEntry { get; set; }
        public bool filterAcceptedCardTypes { get; set; }
        public string cardType { get; set; }
        public string dataEntryRequestType { get; set; }
        public string hardwareDataEntryRequestType { get; set; }
    }
}
