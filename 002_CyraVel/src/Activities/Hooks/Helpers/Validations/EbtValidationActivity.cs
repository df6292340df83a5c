using System.Collections.Generic;
using System.Linq;
using RetailHero.POS.Core.Shared.Contracts.Models;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Data.Enums;

namespace CyraVel.Activities.Hooks.Helpers.Validations
{
	/// <summary>
	/// Checks for EFT(s) tendered that are not from the same TCharge(s) amounts from the original request when an EBT is tendered (performs offline return requests on these tenders)
	/// </summary>
	public class EbtValidationActivity : IEftRequestGroupValidationActivity
	{
		public bool ConnectionIsOnline { get; set; }

		public ITransaction Transaction { get; set; }

		public LinkedList<EftRequest> EftRequests { get; set; }

		private bool connectionIsOnline;
		private ITransaction transaction;
		private LinkedList<EftRequest> eftRequests;

		public EbtValidationActivity(ITransaction transaction)
		{
			Transaction = transaction;
		}

		/// <summary>
		/// True means the requests pass this check and the group may go on. False stops the group:
		/// an EBT payment needs the processor online, and together the EBT payments may not exceed
		/// the transaction's total.
		/// </summary>
		public bool Execute()
		{
			var ebtRequests = EftRequests.Where(IsEbt).ToList();
			if (!ebtRequests.Any())
			{
				return true;
			}

			return ConnectionIsOnline && ebtRequests.Sum(eftRequest => eftRequest.TenderedAmount) <= Transaction.TransactionTotal;
		}

		private static bool IsEbt(EftRequest eftRequest)
		{
			return eftRequest.PaymentType == PaymentType.EbtSnap || eftRequest.PaymentType == PaymentType.EbtCash
				|| eftRequest.TenderType == TenderType.FoodStamp || eftRequest.TenderType == TenderType.CashBenefit;
		}
	}
}
