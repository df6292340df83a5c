/*
 * Holds the caption, messages, amount entry and button texts that a gift card action view binds
 * to. Each property's setter stores the value and raises PropertyChanged. SetGiftCardActionType
 * fills the caption, message and, for an issue or reload, the accept text from the resources,
 * leaving every other property as it was. Because it returns the same instance, a caller can
 * create and configure the model in one expression, then set the amount, account number or result
 * message as the action goes on.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using CyraVel.Activities.Properties;
using CyraVel.Activities.Support.Enums.Views.GiftCard;

namespace CyraVel.Activities.Views.Models
{
	public class GiftCardActionViewModel : INotifyPropertyChanged
	{
		#region Private Fields
		/// <summary>
		/// Visibility fields start at Visible, the enum's zero value, so the message, amount entry
		/// and cancel button show until a caller collapses them.
		/// </summary>
		private string _Caption;
		private string _Message;
		private Visibility _MessageVisibility;
		private Visibility _AmountEntryVisibility;
		private Visibility _CancelButtonVisibility;
		private string _AmountText;
		public decimal amount;
		private string _AccountNumber;
		private string _AcceptButtonText;
		private bool? _AcceptButtonEnabled;
		private string _ResultMessage;
		#endregion Private Fields

		[MethodImpl(MethodImplOptions.NoInlining)]
		public GiftCardActionViewModel SetGiftCardActionType(GiftCardActionType giftCardActionType)
		{
			// The caption, message and accept text of the action; only a reload or a new card takes
			// an amount. Returning this lets calls be chained onto construction.
			switch (giftCardActionType)
			{
				// Cash-out sets no accept text, so the accept button keeps whatever text it
				// already had.
				case GiftCardActionType.CashOut:
					Caption = Resources.GiftCardCashOutViewText;
					Message = Resources.GiftCardCashoutCurrentMessageText;
					AmountEntryVisibility = Visibility.Collapsed;
					break;
				// Amount entry is not touched here, so on a fresh instance it stays Visible for an
				// issue or a reload.
				case GiftCardActionType.IssueNew:
					Caption = Resources.GiftCardIssueNewViewText;
					Message = Resources.GiftCardIssueNewAddAmountViewText;
					AcceptButtonText = Resources.GiftConsoleActivateAcceptText;
					break;
				case GiftCardActionType.ReLoad:
					Caption = Resources.GiftConsoleReloadCaptionText;
					Message = Resources.GiftCardReloadCurrentMessageText;
					AcceptButtonText = Resources.GiftConsoleReloadAcceptText;
					break;
			}
			// An action type that matches no case changes nothing and still returns the instance.
			return this;
		}

		#region Public Properties

		public string Caption
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return _Caption; }
			[MethodImpl(MethodImplOptions.NoInlining)] set { _Caption = value; PropertyChangedInvoke(); }
		}

		public string Message
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return _Message; }
			[MethodImpl(MethodImplOptions.NoInlining)] set { _Message = value; PropertyChangedInvoke(); }
		}

		public Visibility MessageVisibility
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return _MessageVisibility; }
			[MethodImpl(MethodImplOptions.NoInlining)] set { _MessageVisibility = value; PropertyChangedInvoke(); }
		}

		public Visibility AmountEntryVisibility
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return _AmountEntryVisibility; }
			[MethodImpl(MethodImplOptions.NoInlining)] set { _AmountEntryVisibility = value; PropertyChangedInvoke(); }
		}

		public Visibility CancelButtonVisibility
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return _CancelButtonVisibility; }
			[MethodImpl(MethodImplOptions.NoInlining)] set { _CancelButtonVisibility = value; PropertyChangedInvoke(); }
		}

		/// <summary>
		/// AmountText and Amount are stored apart, and setting one does not update the other.
		/// </summary>
		public string AmountText
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return _AmountText; }
			[MethodImpl(MethodImplOptions.NoInlining)] set { _AmountText = value; PropertyChangedInvoke(); }
		}

		public string AcceptButtonText
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return _AcceptButtonText; }
			[MethodImpl(MethodImplOptions.NoInlining)] set { _AcceptButtonText = value; PropertyChangedInvoke(); }
		}

		private bool? AcceptButtonEnabled
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return _AcceptButtonEnabled; }
			[MethodImpl(MethodImplOptions.NoInlining)] set { _AcceptButtonEnabled = value; PropertyChangedInvoke(); }
		}

		public decimal Amount
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return amount; }
			[MethodImpl(MethodImplOptions.NoInlining)] set { amount = value; PropertyChangedInvoke(); }
		}

		public string AccountNumber
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return _AccountNumber; }
			[MethodImpl(MethodImplOptions.NoInlining)] set { _AccountNumber = value; PropertyChangedInvoke(); }
		}

		public string ResultMessage
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return _ResultMessage; }
			[MethodImpl(MethodImplOptions.NoInlining)] set { _ResultMessage = value; PropertyChangedInvoke(); }
		}

		#endregion Public Properties

		#region INotifyPropertyChanged Implementation
		public event PropertyChangedEventHandler PropertyChanged;

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void PropertyChangedInvoke([CallerMemberName] string propertyName = null)
		{
			// CallerMemberName fills propertyName with the calling setter's name, so assigning
			// Caption raises a change for "Caption"; with no subscribers nothing is raised.
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
		#endregion  INotifyPropertyChanged Implementation
	}
}
