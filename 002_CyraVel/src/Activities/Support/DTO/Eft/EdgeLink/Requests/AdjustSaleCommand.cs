namespace CyraVel.Activities.Support.DTO.Eft.EdgeLink.Requests
{
    /// <summary>
    /// The data of an adjust sale: the earlier transaction and its new amount and gratuity.
    /// </summary>
    public class AdjustSaleCommand
    {
        public string RequestID { get; set; }
        public decimal Amount { get; set; }
        public decimal GratuityAmount { get; set; }
        public string TransactionID { get; set; }
    }
}
