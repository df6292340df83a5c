using RmsEntities = CyraVel.Data.RMS.Models;
using System.Runtime.CompilerServices;
using CyraVel.DataAccess;
using System.Data.SqlClient;
using CyraVel.Data.DTO;
using CyraVel.Data.Properties;

using CyraVel.Data.Enums;

namespace CyraVel.Data.RMS.Repositories
{
	/// <summary> Repository class for retrieving multiple DailySalesEntities and saving multiple DailySalesEntities to the DailySales. Keeps track of each sale for a given day on a per item basis with tax, priced etc </summary>
	public class DailySalesRepository : RepositoryBase<RmsEntities.DailySalesEntity>, IDailySalesRepository
	{
		public DailySalesRepository() : base(DatabaseTable.DailySales)
		{
		}

		#region Methods (13) 

		// Public Methods (12) 
		/// <summary> Adjusts the daily sales for a tip </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UpdateDailySalesForTip(DailySalesTipAdjustment dailySalesTipAdjustment)
		{
			using(var connection = CreateConnection())
			using(var command = new SqlCommand(Resources.UpdateDailySalesForTipSqlCommand, connection))
			{
				command.Parameters.Add(new SqlParameter(Resources.UpdateDailySalesForTipCashierIdSqlParameter, dailySalesTipAdjustment.CashierId));
				command.Parameters.Add(new SqlParameter(Resources.UpdateDailySalesForTipDateSqlParameter, dailySalesTipAdjustment.Today));
				command.Parameters.Add(new SqlParameter(Resources.UpdateDailySalesForTipItemIdSqlParameter, dailySalesTipAdjustment.TipItemId));
				command.Parameters.Add(new SqlParameter(Resources.UpdateDailySalesForTipRegisterIdSqlParameter, dailySalesTipAdjustment.RegisterId));
				command.Parameters.Add(new SqlParameter(Resources.UpdateDailySalesForTipTransactionNumberSqlParameter, dailySalesTipAdjustment.TransactionNumber));
				command.ExecuteNonQuery();
			}
		}
		
		// Protected Methods (1) 
		/// <summary> There is no input to this, its just used to create a new instance of the proper entity type for the repository </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override RmsEntities.DailySalesEntity CreateNew()
		{
			// Each call returns a new, empty entity.
			return new RmsEntities.DailySalesEntity();
		}
		#endregion Methods 
	}
}
