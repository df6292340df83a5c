using RmsEntities = CyraVel.Data.RMS.Models;
using System.Runtime.CompilerServices;
using CyraVel.DataAccess;
using System.Data.SqlClient;
using CyraVel.Data.DTO;

using CyraVel.Data.Enums;

namespace CyraVel.Data.RMS.Repositories
{
	/// <summary> Repository class for retrieving multiple DailySalesEntities and saving multiple DailySalesEntities to the DailySales. Keeps track of each sale for a given day on a per item basis with tax, priced etc </summary>
	public class DailySalesRepository : RepositoryBase<RmsEntities.DailySalesEntity>
	{
		#region Methods (13) 

		// Public Methods (12) 
		/// <summary> Adjusts the daily sales for a tip </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UpdateDailySalesForTip(DailySalesTipAdjustment dailySalesTipAdjustment)
		{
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
