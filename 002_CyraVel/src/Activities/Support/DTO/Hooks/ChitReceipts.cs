/*
 * Groups a transaction number with its receipt units; ReceiptUnits stays null until assigned.
 */
namespace CyraVel.Activities.Support.DTO.Hooks
{
	using System.Collections.Generic;

	public class ChitReceipts
	{
		public int TransactionNumber
		{
			get;
			set;
		}

		public ICollection<ReceiptUnit> ReceiptUnits
		{
			get;
			set;
		}

		public ChitReceipts()
		{
		}
	}

}
