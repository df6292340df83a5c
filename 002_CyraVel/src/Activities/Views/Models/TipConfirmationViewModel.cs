/*
 * Supplies a tip confirmation view with a fixed title and labels, plus the original and adjusted
 * sale amounts.
 */
using System.ComponentModel;

namespace CyraVel.Activities.Views.Models
{
    public class TipConfirmationViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Both amounts start at zero until a caller sets them.
        /// </summary>
        private decimal _originalSaleAmount = 0;
        private decimal _adjustedSaleAmount = 0;

        public string Title => "Tip Confirmation";
        public string OriginalSaleAmountText => "Orginal Sale Amount";
        public string AdjustedSaleAmountText => "Adjusted Sale Amount";

        /// <summary>
        /// Neither amount setter raises PropertyChanged, so a view that is already bound keeps the
        /// earlier value. The amounts must be set before binding for the view to show them.
        /// </summary>
        public decimal OriginalSaleAmount { get { return this._originalSaleAmount; } set { this._originalSaleAmount = value; } }
        public decimal AdjustedSaleAmount { get { return this._adjustedSaleAmount; } set { this._adjustedSaleAmount = value; } }

        public event PropertyChangedEventHandler PropertyChanged;

        private void PropertyRaised(string propertyName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
