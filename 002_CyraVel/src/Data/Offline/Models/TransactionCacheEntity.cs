using SQLite;

namespace CyraVel.Data.Offline.Models
{
    /// <summary>
    /// The local state of one POS transaction: whether it is committed, when it was last polled
    /// (UTC ticks) and its type.
    /// </summary>
    public class TransactionCacheEntity : BaseEntity
    {
        [Indexed]
        public int TransactionNumber { get; set; }

        public bool IsCommitted { get; set; }

        public long LastPollTicks { get; set; }

        [MaxLength(32)]
        public string TransactionType { get; set; }
    }
}
