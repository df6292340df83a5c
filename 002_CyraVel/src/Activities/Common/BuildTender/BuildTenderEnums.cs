namespace CyraVel.Activities.Common.BuildTender
{
    /// <summary>
    /// How the card of a request was entered.
    /// </summary>
    public enum PaymentMethod
    {
        Swiped = 0,
        Keyed = 1,
    }

    /// <summary>
    /// The amounts a request asks the processor for.
    /// </summary>
    public enum RequestedAmountType
    {
        TransactionAmount = 0,
    }

    /// <summary>
    /// What the cashier's display shows for a request; CTroutd is the processor's routing id of the
    /// transaction, which then identifies the request instead of its own id.
    /// </summary>
    public enum DisplayMessage
    {
        None = 0,
        CTroutd = 1,
    }
}
