using System.Threading;

namespace CyraVel.Activities.Eft.StoreAndForward.Processors
{
    /// <summary>
    /// A receipt number counter shared by the payments sent to the payment service.
    /// </summary>
    public class ReceiptCounter
    {
        /// <summary>
        /// Numbers start at 1; 0 stands for no receipt.
        /// </summary>
        private long _value = 1;

        /// <summary>
        /// The counter's number, the counter then advanced by the increment.
        /// </summary>
        public long GetAndIncBy(long increment = 1)
        {
            return Interlocked.Add(ref _value, increment) - increment;
        }
    }

    /// <summary>
    /// The receipt numbers of bill payments.
    /// </summary>
    public static class BillPayTenderActivity
    {
        public static readonly ReceiptCounter reqRecieptCounter = new ReceiptCounter();
    }

    /// <summary>
    /// The receipt numbers of tips.
    /// </summary>
    public static class GratuityTenderActivity
    {
        public static readonly ReceiptCounter gTipsReceiptCounter = new ReceiptCounter();
    }
}
