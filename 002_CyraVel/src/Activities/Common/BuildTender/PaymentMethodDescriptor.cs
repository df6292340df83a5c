namespace CyraVel.Activities.Common.BuildTender
{
    /// <summary>
    /// Describes the payment method of a request; its type is the POS tender the card is taken on.
    /// </summary>
    public class PaymentMethodDescriptor
    {
        public string PaymentMethodType { get; set; }
    }
}
