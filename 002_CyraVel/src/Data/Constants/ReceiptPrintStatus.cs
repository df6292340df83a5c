namespace CyraVel.Data.Constants
{
    /// <summary>
    /// Whether a payment's receipt copy has been printed; Default before any print.
    /// </summary>
    public enum ReceiptPrintStatus
    {
        Default = 0,
    }
}
