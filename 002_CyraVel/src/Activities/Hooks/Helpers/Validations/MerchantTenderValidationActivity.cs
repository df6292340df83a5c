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
	/// Validates if a crdit or debit tender is tendered before credit or debit is allow in the device.
	/// Validates if debit or credit is tendered before debit can be performed.
	/// This validation is applicable to devices that handles merchandise tendering in their EFT posting process and are connectionless(NonNetwork)
	/// </summary>
	public class MerchantTenderValidationActivity : IEftRequestGroupValidationActivity
	{
		public bool ConnectionIsOnline { get; set; }

		public ITransaction Transaction { get; set; }

		public LinkedList<EftRequest> EftRequests { get; set; }

		private bool connectionIsOnline;
		private ITransaction transaction;
		private LinkedList<EftRequest> eftRequests;

		public MerchantTenderValidationActivity(ITransaction transaction)
		{
			Transaction = transaction;
		}

		/// <summary>
		/// True lets the requests go on to the device. False stops the group before any
		/// authorisation is sent. Only the second merchant's tender is checked, where the settings
		/// enable dual merchants.
		/// </summary>
		public bool Execute()
		{
			if (!CyraVelConfiguration.EnableDualMerchant || !MerchantRequests().Any())
			{
				return true;
			}

			return OnCheckValidateUnderFloorLimit() && OnCheckValidateOverFloorLimit() && OnCheckValidateValueTender();
		}

		/// <summary>
		/// The under-limit and over-limit checks are separate, so a tender is judged by which side
		/// of the floor limit it falls on: under it, the merchant's payment may be approved offline.
		/// </summary>
		private bool OnCheckValidateUnderFloorLimit()
		{
			return ConnectionIsOnline || MerchantRequests().All(eftRequest => eftRequest.TenderedAmount < FloorLimit());
		}

		/// <summary>
		/// Over the floor limit, the merchant's payment is the only card payment of the transaction.
		/// </summary>
		private bool OnCheckValidateOverFloorLimit()
		{
			return !MerchantRequests().Any(eftRequest => eftRequest.TenderedAmount >= FloorLimit()) || EftRequests.Count == 1;
		}

		/// <summary>
		/// The merchant's tender takes cards only: no gift card is paid on it.
		/// </summary>
		private bool OnCheckValidateValueTender()
		{
			return MerchantRequests().All(eftRequest => eftRequest.TenderType != TenderType.GiftCard);
		}

		private IEnumerable<EftRequest> MerchantRequests()
		{
			return EftRequests.Where(eftRequest => eftRequest.TenderName == CyraVelConfiguration.MerchantTenderName);
		}

		/// <summary>
		/// The largest amount approved offline, from the store-and-forward settings.
		/// </summary>
		private static decimal FloorLimit()
		{
			return CyraVelConfiguration.LargeSnFMinimum ?? decimal.MaxValue;
		}
	}
}
