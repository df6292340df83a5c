/*
 * Holds the fields of a Fenrodex response, including card data, status, amounts and transaction
 * entry identifiers. It is a plain mutable bag of auto-properties with no behaviour.
 */
namespace CyraVel.Activities.Support.DTO.Eft.Fenrodex
{
	using CyraVel.Activities.Support.DTO.DeviceInteraction;
	using CyraVel.Activities.Support.Enums.Eft.Fenrodex;
	using System;

	public class FenrodexResult
	{
		public string ReferenceId
		{
			get;
			set;
		}

		/// <summary>
		/// Nullable, so an amount that was never set stays null.
		/// </summary>
		public decimal? ApprovedAmount
		{
			get;
			set;
		}

		public string ResponseCodeText
		{
			get;
			set;
		}

		public decimal? RemainingBalance
		{
			get;
			set;
		}

		public IngenicoCardReadResponse CardData
		{
			get;
			set;
		}

		public FenrodexResponseStatus ResponseStatus
		{
			get;
			set;
		}

		public string TransactionEntryKey
		{
			get;
			set;
		}

		public Guid TransactionEntryGuid
		{
			get;
			set;
		}

		public FenrodexResult()
		{
		}
	}

}
