using RetailHero.POS.Core.Shared.Contracts.Models;
using RetailHero.POS.Core.Shared.Contracts.RMS;
using CyraVel.Activities.Support;
using CyraVel.Core.Services.Helper.Extensions;

namespace CyraVel.Activities.Hooks
{
	/// <summary>
	/// Marks the current transactions as uncommitted in sqlite3 cache database with last poll time/ticks(datetime.UtcNow.Tick) and transaction type
	/// </summary>
	public class InitializeTransactionActivity : IHookActivity
	{
		public ITransaction Transaction { get; set; }
		
		private ITransaction transaction;

		/// <summary>
		/// True lets the hook chain go on to its later steps.
		/// </summary>
		public bool Execute()
		{
			return true;
		}
	}
}
