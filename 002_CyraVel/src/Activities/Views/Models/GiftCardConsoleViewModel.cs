using System;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows;
using CyraVel.Activities.Eft.Fenrodex.Handlers;
using CyraVel.Activities.Support.DTO.DeviceInteraction;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Activities.Support.DTO.Eft.Fenrodex;
using CyraVel.Activities.Support.Enums.Eft.Fenrodex;
using CyraVel.Data.Enums;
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
		private string _GiftCardReference;
		private Visibility _GiftCardBalanceVisibility;
		private Visibility _Mode;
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

		/// <summary>
		/// The number of the card the console's actions are for, where it is known; otherwise each
		/// action takes the card from the PIN pad or the manual gift card entry.
		/// </summary>
		public string GiftCardReference
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return _GiftCardReference; }
			[MethodImpl(MethodImplOptions.NoInlining)] set { _GiftCardReference = value; PropertyChangedInvoke(); }
		}

		public Visibility GiftCardBalanceVisibility
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return _GiftCardBalanceVisibility; }
			[MethodImpl(MethodImplOptions.NoInlining)] set { _GiftCardBalanceVisibility = value; PropertyChangedInvoke(); }
		}

		public Visibility Mode
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return _Mode; }
			[MethodImpl(MethodImplOptions.NoInlining)] set { _Mode = value; PropertyChangedInvoke(); }
		}

		/// <summary>
		/// The amount of a reload or of a new card, as the cashier entered it.
		/// </summary>
		public decimal Amount { get; set; }

		/// <summary>
		/// The balance left on the card after the last approved action.
		/// </summary>
		public RetrieveCardBalanceResponse CardBalanceResponse { get; private set; }

		/// <summary>
		/// The printer of the new cards' barcode labels: the default printer.
		/// </summary>
		public PrinterSettings Settings { get; } = new PrinterSettings();
		#endregion Public Properties

		#region Gift Card Actions
		/// <summary>
		/// The card's balance through the gift balance inquiry; null where it was not approved. The
		/// console asks on a pool thread, so the inquiry, whose card entry and messages are windows,
		/// runs on a thread of its own in the single-threaded apartment.
		/// </summary>
		public RetrieveCardBalanceResponse RetrieveBalance()
		{
			FenrodexResult result = null;
			var thread = new Thread(() => result = Run(PaymentType.BalanceCheck, RequestType.GiftBalanceInquiry, 0));
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			thread.Join();
			return result == null ? null : CardBalanceResponse;
		}

		/// <summary>
		/// Issues a new card of the entered amount: the card, or null where the issue was not
		/// approved.
		/// </summary>
		public IngenicoCardReadResponse IssueGiftCard()
		{
			return Run(PaymentType.GiftIssue, RequestType.GiftIssue, Amount)?.CardData;
		}

		/// <summary>
		/// Loads the entered amount onto the card.
		/// </summary>
		public void ReLoad()
		{
			Run(PaymentType.GiftReload, RequestType.GiftReload, Amount);
		}

		/// <summary>
		/// Cashes out the card's whole balance, which is then the amount to pay the customer; false
		/// where the cash-out was not approved.
		/// </summary>
		public bool CashOut()
		{
			var result = Run(PaymentType.GiftCashOut, RequestType.GiftCashOut, 0);
			CashoutAmount = result?.ApprovedAmount ?? 0;
			return result != null;
		}

		/// <summary>
		/// Runs the gift action of the payment type for the console's transaction with its failures
		/// caught, and tells the cashier how it ended, as the gift card handler does; the result,
		/// or null where it was not approved.
		/// </summary>
		private FenrodexResult Run(PaymentType paymentType, RequestType requestType, decimal amount)
		{
			var request = new EftRequest
			{
				LookupId = Guid.NewGuid(), Transaction = Transaction, InvoiceNumber = Transaction.TransactionNumber.ToString(),
				PaymentType = paymentType, RequestType = requestType, PaymentProcessorType = PaymentProcessorType.Fenrodex,
				TenderType = TenderType.GiftCard, TenderedAmount = amount, ParentCardAccountNumber = GiftCardReference,
				EndorsementRequest = new EndorsementRequest(), IsEftTransaction = true
			};
			var result = new HandleFenrodexRequestActivity { EftRequest = request }.Run();
			if (result.ResponseStatus != FenrodexResponseStatus.Approved)
			{
				return null;
			}

			CardBalanceResponse = new RetrieveCardBalanceResponse { Balance = result.RemainingBalance ?? 0 };
			return result;
		}
		#endregion Gift Card Actions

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
