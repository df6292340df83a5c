using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using RetailHero.POS.Core.Shared.Contracts.Models;

namespace CyraVel.Activities.Views.Models
{
	/// <summary>
	/// View model for the gift card console. It holds the button visibility, the cash-out item
	/// details and the current transaction, and reports each change to bindings.
	/// </summary>
	public class GiftCardConsoleViewModel : INotifyPropertyChanged
	{
		#region Private Fields
		private Visibility _IssueNewButtonVisibility;
		private Visibility _ReloadButtonVisibility;
		private int _CashoutItemId;
		private decimal _CashoutAmount;
		private string _CashoutLookupCode;
		private ITransaction _Transaction;
		#endregion  Private Fields

		#region Public Properties
		public Visibility IssueNewButtonVisibility
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return _IssueNewButtonVisibility; }
			[MethodImpl(MethodImplOptions.NoInlining)] set { _IssueNewButtonVisibility = value; PropertyChangedInvoke(); }
		}

		public Visibility ReloadButtonVisibility
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return _ReloadButtonVisibility; }
			[MethodImpl(MethodImplOptions.NoInlining)] set { _ReloadButtonVisibility = value; PropertyChangedInvoke(); }
		}

		/// <summary>
		/// Cash-out is described by three separate values: item id, amount and lookup code. They
		/// are set one at a time, so each set raises its own notification.
		/// </summary>
		public int CashoutItemId
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return _CashoutItemId; }
			[MethodImpl(MethodImplOptions.NoInlining)] set { _CashoutItemId = value; PropertyChangedInvoke(); }
		}

		public decimal CashoutAmount
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return _CashoutAmount; }
			[MethodImpl(MethodImplOptions.NoInlining)] set { _CashoutAmount = value; PropertyChangedInvoke(); }
		}

		public string CashoutLookupCode
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return _CashoutLookupCode; }
			[MethodImpl(MethodImplOptions.NoInlining)] set { _CashoutLookupCode = value; PropertyChangedInvoke(); }
		}

		public ITransaction Transaction
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return _Transaction; }
			[MethodImpl(MethodImplOptions.NoInlining)] set { _Transaction = value; PropertyChangedInvoke(); }
		}

		/// <summary>
		/// This always returns true and never raises PropertyChanged, so a binding reads it once
		/// and never refreshes it.
		/// </summary>
		public bool CashoutIsAvailable
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return true; }
		}
		#endregion Public Properties

		#region INotifyPropertyChanged Implementation
		public event PropertyChangedEventHandler PropertyChanged;

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void PropertyChangedInvoke([CallerMemberName] string propertyName = null)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
		#endregion INotifyPropertyChanged Implementation
	}
}
