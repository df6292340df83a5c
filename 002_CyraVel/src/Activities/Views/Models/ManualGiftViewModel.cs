/*
 * Backs the manual gift card entry view: the keyed account number with a format check, the
 * transaction, and an amount that can be shown or masked. AmountText and AmountTextVisibility have
 * no fields of their own and are computed from _Amount and _ShowAmount. For that reason the Amount
 * and ShowAmount setters raise change events for them as well as for themselves.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Windows;
using CyraVel.Activities.Properties;
using RetailHero.POS.Core.Shared.Contracts.Models;

namespace CyraVel.Activities.Views.Models
{
	public class ManualGiftViewModel : INotifyPropertyChanged
	{
		#region private fields
		private string _Title;
		private string _GiftCardAccountNumber;
		private decimal _Amount;
		private bool _ShowAmount;
		private ITransaction _Transaction;
		#endregion  private fields

		#region public properties
		public string Title
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return _Title; }
			[MethodImpl(MethodImplOptions.NoInlining)] set { _Title = value; PropertyChangedInvoke(); }
		}

		/// <summary>
		/// Hidden keeps the layout space, unlike Collapsed. Notified with ShowAmount.
		/// </summary>
		public Visibility AmountTextVisibility
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return _ShowAmount ? Visibility.Visible : Visibility.Hidden; }
		}

		public string AmountText
		{
			// Formats with the current culture's currency pattern, so 25 shows as $25.00 under
			// en-US. While ShowAmount is false, the fixed text Amount Hidden is shown whatever the
			// amount.
			[MethodImpl(MethodImplOptions.NoInlining)] get { return _ShowAmount ? string.Format("{0:C}", _Amount) : "Amount Hidden"; }
		}

		public string GiftCardAccountNumber
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return _GiftCardAccountNumber; }
			[MethodImpl(MethodImplOptions.NoInlining)] set { _GiftCardAccountNumber = value; PropertyChangedInvoke(); }
		}

		/// <summary>
		/// True where the keyed number has the form of a gift card number.
		/// </summary>
		public bool GiftCardAccountNumberIsValid
		{
			// A null number gives false without calling Regex, which throws on a null input. The
			// pattern comes from the resources, so a match only needs to occur somewhere in the
			// text unless the pattern anchors it.
			[MethodImpl(MethodImplOptions.NoInlining)] get { return _GiftCardAccountNumber != null && Regex.IsMatch(_GiftCardAccountNumber, Resources.GiftCardMatchCardRegexText); }
		}

		public decimal Amount
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return _Amount; }
			[MethodImpl(MethodImplOptions.NoInlining)] set { _Amount = value; PropertyChangedInvoke(); PropertyChangedInvoke(nameof(AmountText)); }
		}

		public bool ShowAmount
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return _ShowAmount; }
			[MethodImpl(MethodImplOptions.NoInlining)] set { _ShowAmount = value; PropertyChangedInvoke(); PropertyChangedInvoke(nameof(AmountText)); PropertyChangedInvoke(nameof(AmountTextVisibility)); }
		}

		public ITransaction Transaction
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return _Transaction; }
			[MethodImpl(MethodImplOptions.NoInlining)] set { _Transaction = value; PropertyChangedInvoke(); }
		}
		#endregion public properties

		#region INotifyPropertyChanged Implementation
		public event PropertyChangedEventHandler PropertyChanged;

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void PropertyChangedInvoke([CallerMemberName] string propertyName = null)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
		#endregion  INotifyPropertyChanged Implementation
	}
}
