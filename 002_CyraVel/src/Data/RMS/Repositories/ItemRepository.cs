using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using RmsEntities = CyraVel.Data.RMS.Models;
using System.Runtime.CompilerServices;
using CyraVel.DataAccess;

using CyraVel.Data.Enums;

namespace CyraVel.Data.RMS.Repositories
{
	/// <summary> Repository class for retrieving multiple itemEntities and saving multiple itemEntities to the item. Contains all of the items available for sale such as gold, silver and platinum rungs etc. </summary>
	public class ItemRepository : RepositoryBase<RmsEntities.ItemEntity>, IItemRepository
	{
		public ItemRepository() : base(DatabaseTable.Item)
		{
		}

		#region Methods (9) 

		// Public Methods (5) 
		/// <summary> Retrieves a single RmsEntities.ItemEntity by using their LookupCode </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RmsEntities.ItemEntity ByLookupCode(string lookupcode)
		{
			// Every matching row is read, but only the first is returned, in whatever order the
			// server gives them.
			string sql = "SELECT * From Item WHERE LookupCode = @LookupCode";
			var collection = new List<RmsEntities.ItemEntity>();
			using(var conn = CreateConnection())
			using(var cmd = conn.CreateCommand())
			{
				cmd.CommandText = sql;
				cmd.CommandType = CommandType.Text;

				//parameters
				Action<SqlParameterCollection> parameters = (p) =>
				{
					// A null code is sent as DBNull, and "= NULL" matches no row, so the method
					// returns null.
					p.Add ( new System.Data.SqlClient.SqlParameter("@LookupCode", SqlDbType.NVarChar) { Value = lookupcode ?? (object)DBNull.Value } );
				};
				parameters(cmd.Parameters);

				using(IDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection))
				{
					while (reader.Read()) {
						collection.Add(new RmsEntities.ItemEntity(reader));
					}
				}
			}
			// Returns null when there is no match, so callers must check for null.
			return collection.Count == 0 ? null : collection[0];
		}
		
		/// <summary> Retrieves a single RmsEntities.ItemEntity by using their LookupCode, Only Active Items </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RmsEntities.ItemEntity ActiveByLookupCode(string lookupCode)
		{
			// Active > 0 leaves out items whose Active value is 0 or less.
			string sql = "SELECT * From Item WHERE LookupCode = @LookupCode AND Active > 0";
			var collection = new List<RmsEntities.ItemEntity>();
			using(var conn = CreateConnection())
			using(var cmd = conn.CreateCommand())
			{
				cmd.CommandText = sql;
				cmd.CommandType = CommandType.Text;

				//parameters
				Action<SqlParameterCollection> parameters = (p) =>
				{
					p.Add ( new System.Data.SqlClient.SqlParameter("@LookupCode", SqlDbType.NVarChar) { Value = lookupCode ?? (object)DBNull.Value } );
				};
				parameters(cmd.Parameters);

				using(IDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection))
				{
					while (reader.Read()) {
						collection.Add(new RmsEntities.ItemEntity(reader));
					}
				}
			}
			return collection.Count == 0 ? null : collection[0];
		}
		
		/// <summary> This is used to make sure the item.LookupCode being saved isn't already used </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool LookupCodeAlreadyExists(int excludeId, string lookupCode)
		{
			// ExecuteScalar gives the first column of the first row, so the result shows whether
			// any row matched, not how many rows matched.
			string sql = "SELECT * From Item WHERE Id != @ExcludeId AND LookupCode = @LookupCode";
			object firstColumn = null;
			using(var conn = CreateConnection())
			using(var cmd = conn.CreateCommand())
			{
				cmd.CommandText = sql;
				cmd.CommandType = CommandType.Text;

				//parameters
				Action<SqlParameterCollection> parameters = (p) =>
				{
					// Passing the edited item's own Id keeps that item from counting as a
					// duplicate; passing 0 checks against every item.
					p.Add ( new System.Data.SqlClient.SqlParameter("@ExcludeId", SqlDbType.Int) { Value = excludeId } );
					p.Add ( new System.Data.SqlClient.SqlParameter("@LookupCode", SqlDbType.NVarChar) { Value = lookupCode ?? (object)DBNull.Value } );
				};
				parameters(cmd.Parameters);
			   // With no matching row ExecuteScalar returns null, and Convert.ToInt32(null) gives
			   // 0, so the method returns false.
			   firstColumn = cmd.ExecuteScalar();
			}
			// A matching row whose first column is 0 also counts as no match here.
			return Convert.ToInt32(firstColumn) == 0 ? false : true;

		}
		
		/// <summary> This is used to check whether an active item with the given LookupCode and type exists </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ActiveByLookupCodeAndTypeExists(string lookupCode, int itemType)
		{
			// Type is bracketed because it is a reserved word in T-SQL.
			string sql = "SELECT * From Item WHERE LookupCode = @LookupCode AND [Type] = @ItemType AND Active > 0";
			object firstColumn = null;
			using(var conn = CreateConnection())
			using(var cmd = conn.CreateCommand())
			{
				cmd.CommandText = sql;
				cmd.CommandType = CommandType.Text;

				//parameters
				Action<SqlParameterCollection> parameters = (p) =>
				{
					p.Add ( new System.Data.SqlClient.SqlParameter("@LookupCode", SqlDbType.NVarChar) { Value = lookupCode ?? (object)DBNull.Value } );
					p.Add ( new System.Data.SqlClient.SqlParameter("@ItemType", SqlDbType.Int) { Value = itemType } );
				};
				parameters(cmd.Parameters);
			   firstColumn = cmd.ExecuteScalar();
			}
			// A null result from no matching row converts to 0 and gives false.
			return Convert.ToInt32(firstColumn) == 0 ? false : true;
		}
		
		/// <summary> Creates the active tip item, whose price is entered at sale, with the label as its LookupCode and Description, unless an item already has that LookupCode </summary>
		public void CreateTipItem(string label)
		{
			if (LookupCodeAlreadyExists(0, label))
				return;

			new RmsEntities.ItemEntity { ItemLookupCode = label, Description = label, PriceMustBeEntered = true, Inactive = false }.Save();
		}

		/// <summary> Reads a transaction as the store recorded it, with the register of its batch; null when there is none </summary>
		public RmsEntities.TransactionData ReadTransactionDataByTransactionIdAtStation(int transactionId)
		{
			string sql = @"SELECT Transactions.TransactionNumber, Transactions.StoreID, Batch.RegisterID, Transactions.Time, Transactions.BatchNumber, Transactions.CashierID
				FROM Transactions
				LEFT JOIN Batch ON Batch.BatchNumber = Transactions.BatchNumber
				WHERE Transactions.TransactionNumber = @transactionId";
			dynamic row = Repository.Query(sql, new { transactionId }).FirstOrDefault();
			if (row == null)
				return null;

			return new RmsEntities.TransactionData
			{
				Id = Convert.ToInt32(row.TransactionNumber),
				RetailLocationId = Convert.ToInt32(row.StoreID),
				WorkstationId = Convert.ToInt32(row.RegisterID),
				BusinessDate = row.Time == null ? (DateTime?)null : Convert.ToDateTime(row.Time),
				BatchNumber = Convert.ToInt32(row.BatchNumber),
				CashierId = Convert.ToInt32(row.CashierID)
			};
		}

		/// <summary> The id of the tender totals of the transaction's batch for the tender of its card payment; null when the batch has none </summary>
		public int? ReadOriginalHeaderIdForTenderTotals(int transactionId)
		{
			string sql = @"SELECT TOP 1 TenderTotals.ID
				FROM TenderTotals
				INNER JOIN Transactions ON Transactions.BatchNumber = TenderTotals.BatchNumber
				INNER JOIN TenderEntry ON TenderEntry.TransactionNumber = Transactions.TransactionNumber AND TenderEntry.TenderID = TenderTotals.TenderID
				WHERE Transactions.TransactionNumber = @transactionId AND TenderEntry.SecureCardId <> 0";
			return Repository.ExecuteScalar<int?>(sql, new { transactionId });
		}

		/// <summary> The id of the latest tender totals, of any batch, for the tender of the transaction's card payment; null when there are none </summary>
		public int? ReadOriginalHeaderIdForTender(int transactionId)
		{
			string sql = @"SELECT MAX(TenderTotals.ID)
				FROM TenderTotals
				INNER JOIN TenderEntry ON TenderEntry.TenderID = TenderTotals.TenderID
				WHERE TenderEntry.TransactionNumber = @transactionId AND TenderEntry.SecureCardId <> 0";
			return Repository.ExecuteScalar<int?>(sql, new { transactionId });
		}

		// Protected Methods (1) 
		/// <summary> There is no input to this, its just used to create a new instance of the proper entity type for the repository </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override RmsEntities.ItemEntity CreateNew()
		{
			return new RmsEntities.ItemEntity();
		}
		#endregion Methods 
	}
}
