/*
 * Describes one receipt for a tender: whether it is a gift receipt, the amount tendered, and the
 * split cardholder text.
 */
namespace CyraVel.Activities.Support.DTO.Hooks
{
    public class ReceiptUnit
    {
        private bool _isGift;

        public bool IsGift
        {
            get { return _isGift; }
            set { _isGift = value; }
        }

        /// <summary>
        /// Decimal keeps amounts such as 10.10 exact.
        /// </summary>
        private decimal _tenderAmount;

        public decimal TenderAmount
        {
            get { return _tenderAmount; }
            set { _tenderAmount = value; }
        }

        private string _splitCardHolderInfo;

        public string SplitCardHolderInfo
        {
            get { return _splitCardHolderInfo; }
            set { _splitCardHolderInfo = value; }
        }
    }
}
