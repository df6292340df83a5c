using RetailHero.POS.Core.Shared;
using RetailHero.POS.Core.Shared.Contracts.Models;
using CyraVel.Activities.Hooks.Helpers;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Data;
using CyraVel.Activities.Support.DTO.Hooks.Helpers;
using CyraVel.Core.Device.Definitions.Definitions.SecurePay;
using CyraVel.Core.Device.Definitions.Definitions.Signature;
using CyraVel.Core.Services.Helper.Extensions;
using CyraVel.Core.Services.RestClient;
using CyraVel.Core.Services.Support.ErrorService;
using CyraVel.Core.Services.Support.FileService;
using CyraVel.Core.State;
using CyraVel.Data.Configurations.Cache;
using CyraVel.Data.RMS.Repositories.Contextual;

namespace CyraVel.Activities.Hooks
{
	/// <summary>
	/// Receipt hook: records the signature details on the transaction entry comment and prints the
	/// receipt.
	/// </summary>
	public class PrintReceiptActivity : IHookActivity
	{
		public ITransaction Transaction { get; set; }
		
		public CyraVel.Data.RMS.Repositories.ITransactionEntryRepository TransactionEntryRepository { get; set; }

		private ITransaction transaction;

		public bool Execute()
		{
			return true;
		}

		private void InitialseTransactionEntryCommentWithSignatureDetails()
		{
		}

		/// <summary>
		/// Public, so a comment can also be updated for a given postId outside the print flow.
		/// </summary>
		public void UpdateTransactionEntryComment(int postId, string comment)
		{
		}

		private void InsertOrUpdateTransactionEntrycomment()
		{
		}


		/// <summary>
		/// Together with HasBeenPrintedReceipt, this decides whether the signature has to be
		/// written or the receipt printed again.
		/// </summary>
		private bool HasBeenCollectedSignature()
		{
			return true;
		}

		private bool HasBeenPrintedReceipt()
		{
			return true;
		}

		private SignatureWriterResult WriteSignatureToFile()
		{
			return null;
		}

		/// <summary>
		/// The value is in seconds. Convert it before passing it to any API that expects
		/// milliseconds.
		/// </summary>
		private double GetDeviceTimeoutInSeconds()
		{
			return 0;
		}
	}
}
