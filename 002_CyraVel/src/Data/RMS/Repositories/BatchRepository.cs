using RmsEntities = CyraVel.Data.RMS.Models;
using System.Runtime.CompilerServices;
using CyraVel.DataAccess;

using CyraVel.Data.Enums;

namespace CyraVel.Data.RMS.Repositories
{
	/// <summary> Repository class for retrieving multiple BatchEntities and saving multiple BatchEntities to the Batch. Keeps track of each "Batch" of transactions of the day, currently it is only used in the Tips. </summary>
	public class BatchRepository : RepositoryBase<RmsEntities.BatchEntity>, IBatchRepository
	{
		public BatchRepository() : base(DatabaseTable.Batch)
		{
		}

		#region Methods (1) 

		// Protected Methods (1) 
		/// <summary> There is no input to this, its just used to create a new instance of the proper entity type for the repository </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override RmsEntities.BatchEntity CreateNew()
		{
			// Each call returns a fresh entity, with no record data set.
			return new RmsEntities.BatchEntity();
		}
		#endregion Methods 
	}
}
