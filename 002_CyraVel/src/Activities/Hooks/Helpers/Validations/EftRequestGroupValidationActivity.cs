using System.Collections.Generic;
using System.Linq;
using RetailHero.POS.Core.Shared.Contracts.Models;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Data.Enums;

namespace CyraVel.Activities.Hooks.Helpers.Validations
{
	/// <summary>
	/// Runs the listed request checks as a single check. It implements the same interface as its
	/// members, so it can be nested wherever one check is expected.
	/// </summary>
	public class EftRequestGroupValidationActivity : IEftRequestGroupValidationActivity
	{
		public LinkedList<EftRequest> EftRequests { get; set; }

		public bool ConnectionIsOnline { get; set; }

		/// <summary>
		/// The individual checks this group runs.
		/// </summary>
		private List<IEftRequestGroupValidationActivity> eftRequestGroupValidationActivities;
		private LinkedList<EftRequest> eftRequests;
		private bool connectionIsOnline;
		private ITransaction transaction;

		public EftRequestGroupValidationActivity(ITransaction transaction)
		{
			Transaction = transaction;
			eftRequestGroupValidationActivities = new List<IEftRequestGroupValidationActivity>
			{
				new EbtValidationActivity(transaction),
				new GiftValidationActivity(transaction),
				new MerchantTenderValidationActivity(transaction)
			};
		}

		/// <summary>
		/// True only if the group as a whole lets the requests go ahead: every request was built
		/// from its tender (one that failed its own validation was not), a dependent refund or a
		/// void found the payment it takes back, and every check passes.
		/// </summary>
		public bool Execute()
		{
			if (!EftRequests.All(eftRequest => eftRequest.TenderIsDefined
				&& (eftRequest.PaymentType != PaymentType.DependentReturn && eftRequest.PaymentType != PaymentType.Void || eftRequest.ParentCyraVelEntityIsDefined)))
			{
				return false;
			}

			foreach (var validation in eftRequestGroupValidationActivities)
			{
				validation.EftRequests = EftRequests;
				validation.ConnectionIsOnline = ConnectionIsOnline;
				if (!validation.Execute())
				{
					return false;
				}
			}

			return true;
		}

		public ITransaction Transaction { get; set; }
	}
}
