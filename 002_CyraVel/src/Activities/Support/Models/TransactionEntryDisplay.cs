namespace CyraVel.Activities.Support.Models
{
    /// <summary>
    /// A POS transaction line as shown on the customer line display.
    /// </summary>
    public class TransactionEntryDisplay
    {
        public string Description { get; set; }
    }
}
