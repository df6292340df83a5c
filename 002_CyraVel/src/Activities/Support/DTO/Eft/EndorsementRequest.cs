namespace CyraVel.Activities.Support.DTO.Eft
{
    /// <summary>
    /// What a gift card request asks beyond its amount.
    /// </summary>
    public class EndorsementRequest
    {
        /// <summary>
        /// True when the request takes back an earlier one, as a voided activation does.
        /// </summary>
        public bool IsReversalRequired { get; set; }
    }
}
