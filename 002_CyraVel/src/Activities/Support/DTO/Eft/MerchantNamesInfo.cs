namespace CyraVel.Activities.Support.DTO.Eft
{
    /// <summary>
    /// The names a merchant shows on the payment terminal and prints on the receipt.
    /// </summary>
    public class MerchantNamesInfo
    {
        public string terminalMerchantName { get; set; }
        public string receiptMerchantName { get; set; }
    }
}
