namespace CyraVel.Activities.Support.DTO
{
    using CyraVel.Activities.Support.Enums;

    /// <summary>
    ///     Host Pay Query Payment state request
    /// </summary>
    public sealed class HostPayQueryPaymentRequest
    {
        #region Public properties

        /// <summary>
        ///     Gets or sets the Order id associated with the transaction
        /// </summary>
        public string OrderId { get; set; }

        /// <summary>
        ///     Gets or sets the Amount associated with the transaction
        /// </summary>
        public decimal Amount { get; set; }

        /// <summary>
        ///     Gets or sets the Account token of the original transaction
        /// </summary>
        public string AccountToken { get; set; }

        #endregion
    }
}
