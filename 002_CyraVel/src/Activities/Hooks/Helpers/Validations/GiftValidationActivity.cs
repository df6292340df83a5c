using System.Collections.Generic;
using System.Linq;
using RetailHero.POS.Core.Shared.Contracts.Models;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Configuration;
using CyraVel.Data.Enums;

namespace CyraVel.Activities.Hooks.Helpers.Validations
{
	/// <summary>
	/// One check in the group of EFT request checks run before authorisation. Returning true lets
	/// the group go on to the next check.
	/// </summary>
	public class GiftValidationActivity : IEftRequestGroupValidationActivity
	{
		public bool ConnectionIsOnline { get; set; }

		public LinkedList<EftRequest> EftRequests { get; set; }

		public ITransaction Transaction { get; set; }

		private bool connectionIsOnline;
		private LinkedList<EftRequest> eftRequests;
		private ITransaction transaction;

		/// <summary>
		/// The transaction is passed in at construction. The Transaction property is a separate
		/// member, and the constructor does not set it.
		/// </summary>
		public GiftValidationActivity(ITransaction transaction)
		{
			Transaction = transaction;
		}

		/// <summary>
		/// Gift card payments need gift cards enabled in the settings and the processor online,
		/// and may not pay more than the items.
		/// </summary>
		public bool Execute()
		{
			if (!EftRequests.Any(IsGift))
			{
				return true;
			}

			return CyraVelConfiguration.GiftCardsEnabled && ConnectionIsOnline && IsNotGreaterThanItemSubtotal();
		}

		/// <summary>
		/// True while the gift card redemptions are no greater than the items' subtotal.
		/// </summary>
		private bool IsNotGreaterThanItemSubtotal()
		{
			return EftRequests.Where(eftRequest => eftRequest.PaymentType == PaymentType.GiftRedeem).Sum(eftRequest => eftRequest.TenderedAmount) <= Transaction.TransactionTotal;
		}

		private static bool IsGift(EftRequest eftRequest)
		{
			return eftRequest.PaymentProcessorType == PaymentProcessorType.Fenrodex || eftRequest.TenderType == TenderType.GiftCard;
		}

		
	}
}
