/*
 * Collects store-and-forward totals for a store and register along with the individual
 * transactions. The counts and amount are plain settable values that nothing here keeps in step
 * with Transactions.
 */
using System.Collections.Generic;

namespace CyraVel.Activities.Support.DTO.Eft.StoreAndForward
{
	public class StoreAndForwardStatistics
	{
		public int StoreId
		{
			get;
			set;
		}

		public int TotalCount
		{
			get;
			set;
		}

		public int FailedCount
		{
			get;
			set;
		}

		public string StoreName
		{
			get;
			set;
		}

		public int RegisterNumber
		{
			get;
			set;
		}

		public int SuccessfulCount
		{
			get;
			set;
		}

		public decimal FailedTotalTenderAmount
		{
			get;
			set;
		}

		/// <summary>
		/// Get-only and created with the object, so the list itself is never replaced, but callers
		/// can still add or remove entries.
		/// </summary>
		public List<StoreAndForwardTransaction> Transactions
		{
			get;
		} = new List<StoreAndForwardTransaction>();

		public StoreAndForwardStatistics()
		{
		}
	}

}
