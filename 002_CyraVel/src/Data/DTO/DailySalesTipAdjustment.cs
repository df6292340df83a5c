/*
 * Carries the cashier, tip item, register and transaction number for a tip adjustment, stamped
 * with today's local date.
 */
using System;

namespace CyraVel.Data.DTO
{
    public class DailySalesTipAdjustment
    {
        public int CashierId { get; set; }
        public int TipItemId { get; set; }
        public int RegisterId { get; set; }
        public int TransactionNumber { get; set; }
        public DateTime Today
        {
            get { return DateTime.Today; }
        }
    }
}
