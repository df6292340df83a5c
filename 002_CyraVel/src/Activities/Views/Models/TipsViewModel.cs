/*
 * Holds the bindable details of a tip for display: the tip amount, approval code, last four digits
 * of the account and the transaction number as strings, a brush for the approval text, and the
 * related transaction. Every text and brush setter raises PropertyChanged, so a bound view updates
 * at once. Clear resets the texts so the view can be reused for another tip.
 */
using RetailHero.POS.Core.Shared.Contracts.Models;
using System.ComponentModel;
using System.Windows.Media;

namespace CyraVel.Activities.Views.Models
{
    public class TipsViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// The tip amount is kept as display text, not as a number, so any formatting happens
        /// before it is assigned.
        /// </summary>
        private string _tipAmount;
        private string _approvalCode;
        private string _accountLastFour;
        private string _transactionNumber;
        private Brush _approvalTextColor;
        /// <summary>
        /// Held for callers only; it is never shown directly, so its setter raises no event.
        /// </summary>
        private ITransaction _transaction;

        public string TipAmount
        {
            get { return this._tipAmount; }
            set { this._tipAmount = value; this.PropertyRaised("TipAmount"); }
        }

        public string ApprovalCode
        {
            get { return this._approvalCode; }
            set { this._approvalCode = value; this.PropertyRaised("ApprovalCode"); }
        }

        public string AccountLastFour
        {
            get { return this._accountLastFour; }
            set { this._accountLastFour = value; this.PropertyRaised("AccountLastFour"); }
        }

        public string TransactionNumber
        {
            get { return this._transactionNumber; }
            set { this._transactionNumber = value; this.PropertyRaised("TransactionNumber"); }
        }

        /// <summary>
        /// A WPF brush, so the caller chooses the approval text's color along with its content.
        /// </summary>
        public Brush ApprovalTextColor
        {
            get { return this._approvalTextColor; }
            set { this._approvalTextColor = value; this.PropertyRaised("ApprovalTextColor"); }
        }

        public ITransaction Transaction
        {
            get { return this._transaction; }
            set { this._transaction = value; }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void PropertyRaised(string propertyName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Sets the four texts to empty strings rather than null, raising one notification for
        /// each. ApprovalTextColor and Transaction keep their values across a clear.
        /// </summary>
        public void Clear()
        {
            this.TipAmount = string.Empty;
            this.ApprovalCode = string.Empty;
            this.AccountLastFour = string.Empty;
            this.TransactionNumber = string.Empty;
        }
    }
}
