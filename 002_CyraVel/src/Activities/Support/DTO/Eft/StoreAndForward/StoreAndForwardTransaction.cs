namespace CyraVel.Activities.Support.DTO.Eft.StoreAndForward
{
	/// <summary>
	/// How one queued payment fared when it was sent on: null flags mean it was not sent.
	/// </summary>
	public class StoreAndForwardTransaction
	{
		/// <summary>
		/// The queue entry's id.
		/// </summary>
		public int Id
		{
			get;
			set;
		}

		public string InvoiceNumber
		{
			get;
			set;
		}

		public string TenderedAmount
		{
			get;
			set;
		}

		public string AccountLastFour
		{
			get;
			set;
		}

		public string ApprovalCode
		{
			get;
			set;
		}

		public string ErrorReason
		{
			get;
			set;
		}

		public bool? PosTransactionResendSuccessful
		{
			get;
			set;
		}

		public bool? EditedTransactionApproved
		{
			get;
			set;
		}
	}

}
