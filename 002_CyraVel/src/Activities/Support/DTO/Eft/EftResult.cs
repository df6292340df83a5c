/*
 * Holds the outcome of an electronic funds transfer request: receipt text, signature bytes,
 * approval and reference identifiers, amounts, card data, status and tender details. It carries no
 * logic. Every property is a public auto-property, so callers build it with the empty constructor
 * and then assign fields one by one. Nothing here validates values or keeps related properties
 * consistent with each other.
 */
namespace CyraVel.Activities.Support.DTO.Eft
{
	using CyraVel.Activities.Support.DTO.Hooks;
	using CyraVel.Activities.Support.Enums.Eft;
	using CyraVel.Data.Enums;
	using System;

	public class EftResult
	{
		/// <summary>
		/// Stores the array reference as assigned and is null until set.
		/// </summary>
		public byte[] Signature
		{
			get;
			set;
		}

		public string CardReceipt
		{
			get;
			set;
		}

		public string ReferenceId
		{
			get;
			set;
		}

		public string ApprovalCode
		{
			get;
			set;
		}

		public string ResponseText
		{
			get;
			set;
		}

		public Guid RequestLookupId
		{
			get;
			set;
		}

		public TenderType TenderType
		{
			get;
			set;
		}

		public CardReadData CardData
		{
			get;
			set;
		}

		public decimal TenderedAmount
		{
			get;
			set;
		}

		public ReceiptUnit TipReceipt
		{
			get;
			set;
		}

		public EftResultStatus Status
		{
			get;
			set;
		}

		/// <summary>
		/// Nullable, unlike TenderedAmount and TipAmount, so an approval that was never assigned
		/// stays null instead of reading as zero.
		/// </summary>
		public decimal? ApprovedAmount
		{
			get;
			set;
		}

		public RequestType RequestType
		{
			get;
			set;
		}

		public PaymentType PaymentType
		{
			get;
			set;
		}

		/// <summary>
		/// Also nullable, so a missing balance can be told apart from a zero one.
		/// </summary>
		public decimal? RemainingBalance
		{
			get;
			set;
		}

		public PaymentProcessorType PaymentProcessorType
		{
			get;
			set;
		}

		public string CardAccountNumber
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

		public string TenderName
		{
			get;
			set;
		}

		public string TenderKey
		{
			get;
			set;
		}

		public decimal TipAmount
		{
			get;
			set;
		}

		/// <summary>
		/// 1 when the request was processed (stored for forwarding included).
		/// </summary>
		public int ProcessResult
		{
			get;
			set;
		}

		/// <summary>
		/// False when the processor could not be reached and the payment was stored for forwarding.
		/// </summary>
		public bool IsOnline
		{
			get;
			set;
		}

		public EftResult()
		{
		}
	}

}
