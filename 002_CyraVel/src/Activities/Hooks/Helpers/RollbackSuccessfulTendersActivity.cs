using System.Collections.Generic;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Activities.Views;

namespace CyraVel.Activities.Hooks.Helpers
{
	/// <summary>
	/// Produces the list of EFT results to take off the sale when a card tender has to be rolled
	/// back. Callers get that list from Execute, not from the EftResultsTobeRemoved property.
	/// </summary>
	public class RollbackSuccessfulTendersActivity : IResultActivity<LinkedList<EftResult>>
	{
		public IEnumerable<EftResult> EftResults { get; set; }

		public LinkedList<EftResult> EftResultsTobeRemoved { get; set; }

		private MessageView messageView;
		private IEnumerable<EftResult> eftResultsSuccess;
		LinkedList<EftResult> eftResultsTobeRemoved;

		/// <summary>
		/// Returns the private eftResultsTobeRemoved field, not the public property. Setting
		/// EftResultsTobeRemoved from outside does not change what Execute returns.
		/// </summary>
		public LinkedList<EftResult> Execute()
		{
			return this.eftResultsTobeRemoved;
		}

		private LinkedList<EftResult> Initialize()
		{

			return this.eftResultsTobeRemoved;
		}

		private IEnumerable<EftRequest> CreateEftRequests()
		{
			return null;
		}

		private EftRequest CreateDebitRequest(EftResult eftResult)
		{
			return null;
		}

		private EftRequest CreateCheckingRequest(EftResult eftResult)
		{
			return null;
		}

		private EftRequest CreateCashRequest(EftResult eftResult)
		{
				return null;
		}

		private void ReturnTenders(LinkedList<EftRequest> eftRequests)
		{
		}

		private string BuildResultsString(LinkedList<EftRequest> eftRequests)
		{
			return null;
		}

		private void ShowMessageView()
		{
		}
	}
}
