/*
 * Stored payer data field names as string constants; several values differ from their member
 * names.
 */
namespace CyraVel.Data.RMS.Models
{
    public class ManagedPayerDataFieldNames
    {
        public const string Id = "ID";
        public const string CustomerId = "CustomerId";
        public const string PayerData = "PayerData";
        /// <summary>
        /// LastFour maps to "Last4".
        /// </summary>
        public const string LastFour = "Last4";
        public const string Expiration = "Expiration";
        public const string CardHolderName = "CardHolderName";
        /// <summary>
        /// FirstDigits and FirstDigit are two distinct field names; keep them apart.
        /// </summary>
        public const string FirstDigits = "FirstDigits";
        public const string FirstDigit = "FirstDigit";
        public const string PaymentProcessorType = "PaymentProcessorType";
        public const string SecondaryId = "SecondaryId";
        public const string SecondaryIdType = "SecondaryIdType";
    }
}
