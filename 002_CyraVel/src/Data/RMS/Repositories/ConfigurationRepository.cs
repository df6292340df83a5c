using System.Collections.Generic;
using System.Data;
using RmsEntities = CyraVel.Data.RMS.Models;
using System.Runtime.CompilerServices;
using CyraVel.DataAccess;

using CyraVel.Data.Enums;

namespace CyraVel.Data.RMS.Repositories
{
	/// <summary> Repository class for retrieving multiple ConfigurationEntities and saving multiple ConfigurationEntities to the Configuration. [No description found] </summary>
	public class ConfigurationRepository : RepositoryBase<RmsEntities.ConfigurationEntity>, IConfigurationRepository
	{
		public ConfigurationRepository() : base(DatabaseTable.Configuration)
		{
		}

		#region Methods (2) 

		// Public Methods (1) 
		/// <summary> A retrieval method that Gets a single ConfigurationEntity from the db </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RmsEntities.ConfigurationEntity Get()
		{
			var collection = new List<RmsEntities.ConfigurationEntity>();
			using(var conn = CreateConnection())
			using(var cmd = new System.Data.SqlClient.SqlCommand{ Connection = conn })
			{
				// The stored procedure's rows all go into the list, but only the first row is
				// returned.
				cmd.CommandText = "pr_GetConfiguration";
				cmd.CommandType = CommandType.StoredProcedure ;

				// CloseConnection closes the connection along with the reader, and the using
				// blocks dispose both.
				using(IDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection))
				{
					while (reader.Read()) {
						collection.Add(new RmsEntities.ConfigurationEntity(reader));
					}
				}
			}
			// Returns null when the procedure gives no rows, so callers must check for null.
			return collection.Count == 0 ? null : collection[0];
		}
		
		// Protected Methods (1) 
		/// <summary> There is no input to this, its just used to create a new instance of the proper entity type for the repository </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override RmsEntities.ConfigurationEntity CreateNew()
		{
			return new RmsEntities.ConfigurationEntity();
		}
		#endregion Methods 
	}
}
