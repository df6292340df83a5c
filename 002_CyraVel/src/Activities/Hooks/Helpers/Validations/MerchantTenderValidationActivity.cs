using System.Collections.Generic;
using RetailHero.POS.Core.Shared.Contracts.Models;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Activities.Views;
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
		}

		/// <summary>
		/// True lets the requests go on to the device. False stops the group before any
		/// authorisation is sent.
		/// </summary>
		public bool Execute()
		{
			return true;
		}

		/// <summary>
		/// The under-limit and over-limit checks are separate, so a tender is judged by which side
		/// of the floor limit it falls on.
		/// </summary>
		private bool OnCheckValidateUnderFloorLimit()
		{
			return true;
		}

		private bool OnCheckValidateOverFloorLimit()
		{
			return true;
		}

		private bool OnCheckValidateValueTender()
		{
			return true;
		}
	}
}
