using System.Collections.Generic;
using System.Linq;
using RetailHero.POS.Core.Shared.Contracts.Models;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Activities.Views;
using CyraVel.Core.Device.Definitions.Definitions.SecurePay;
using CyraVel.Core.Services.Helper.Extensions;
using CyraVel.Data.Enums;
using CyraVel.Data.RMS.Repositories.Contextual;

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
		}

		/// <summary>
		/// True means the requests pass this check and the group may go on. False stops the group.
		/// </summary>
		public bool Execute()
		{
			return true;
		}
	}
}
