namespace CyraVel.Activities.Support.DTO.Eft
{
    /// <summary>
    /// Class that represents the serializable response of a payment
    /// </summary>
    public class CardReadData
    {
        /// <summary>
        /// Second track of the magnetic stripe on a card
        /// </summary>
        public string TrackTwo
        { get; set; }

        /// <summary>
        /// Year of expiration of the card
        /// </summary>
        public int ExpirationYear
        { get; set; }

        /// <summary>
        /// Month of expiration of the card
        /// </summary>
        public int ExpirationMonth
        { get; set; }

        /// <summary>
        /// Account number of the card.
        /// </summary>
        public string AccountLastFour
        { get; set; }

        /// <summary>
        /// Key serial number torevert to if encryption fails
        /// </summary>
        public string KeySerialNumber
        { get; set; }

        /// <summary>
        /// Account number with the filter, for Voyager
        /// </summary>
        public string AccountWithFilter 
        { get; set; }
        /// <summary>
        /// Bank identification number of the card.
        /// </summary>
        public string BIN { get; set; }
    }
}
