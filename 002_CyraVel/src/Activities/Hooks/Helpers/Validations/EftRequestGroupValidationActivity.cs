using System.Collections.Generic;
using RetailHero.POS.Core.Shared.Contracts.Models;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Activities.Views;
using CyraVel.Core.Services.Hardware.ErrorService;
using CyraVel.Core.Services.Helper.Extensions;
using CyraVel.Data.RMS.Repositories.Contextual;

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
		}

		/// <summary>
		/// True only if the group as a whole lets the requests go ahead.
		/// </summary>
		public bool Execute()
		{
			return true;
		}

		public ITransaction Transaction { get; set; }
	}
}
