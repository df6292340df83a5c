using System;

namespace CyraVel.Data.RMS.Models
{
    /// <summary>
    /// A transaction as the store recorded it: its number (Id), store, register, time, batch and
    /// cashier.
    /// </summary>
    public class TransactionData
    {
        public int Id { get; set; }
        public int RetailLocationId { get; set; }
        public int WorkstationId { get; set; }
        public DateTime? BusinessDate { get; set; }
        public int BatchNumber { get; set; }
        public int CashierId { get; set; }
    }
}
