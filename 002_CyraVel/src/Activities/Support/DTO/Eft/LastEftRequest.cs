namespace CyraVel.Activities.Support.DTO.Eft
{
    using global::CyraVel.Activities.Support.Enums.Eft;

    /// <summary>
    /// The last processor exchange of a request: the transaction and batch numbers it was sent
    /// with, the payer it was made for and its outcome.
    /// </summary>
    public class LastEftRequest
    {
        public string TransactionNo { get; set; }
        public string BatchNo { get; set; }
        public string PayerReference { get; set; }
        public EftResultStatus Result { get; set; }
    }
}
