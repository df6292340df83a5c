/*
 * Saves any signature captured during card payment as a bitmap file and prints this transaction's
 * pending receipt text. Its inputs come through the HookDataIntermediary singleton: BitMapVariable
 * holds the signatures, EftHandlerResult holds the payment results and card receipts, and
 * ChitReceipts holds the receipt units. The signature is handled first so that its file path can
 * go into the transaction entry's comment and onto the printed receipt. Transaction and
 * TransactionEntryRepository must be set before Execute.
 */
using System.Linq;
using System.Text;
using RetailHero.POS.Core.Shared.Contracts.Models;
using CyraVel.Activities.DeviceInteraction.OPOS;
using CyraVel.Activities.Hooks.Helpers;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Hooks.Helpers;
using CyraVel.Configuration;

namespace CyraVel.Activities.Hooks
{
	public class PrintReceiptActivity : IHookActivity
	{
		public ITransaction Transaction { get; set; }
		
		public CyraVel.Data.RMS.Repositories.ITransactionEntryRepository TransactionEntryRepository { get; set; }

		private ITransaction transaction;

		private string _signatureFilePath;
		private string _transactionEntryComment;

		/// <summary>
		/// Writes a collected signature to its file and records it on the transaction entry, then
		/// prints the receipts not printed yet. True lets the POS go on.
		/// </summary>
		public bool Execute()
		{
			if (HasBeenCollectedSignature())
			{
				var signatureWriterResult = WriteSignatureToFile();
				if (signatureWriterResult != null && signatureWriterResult.WroteSignatureToFile)
				{
					_signatureFilePath = signatureWriterResult.FilePath;
					InitialiseTransactionEntryCommentWithSignatureDetails();
				}
				// Cleared even when no file was written, so these signatures are not offered to a
				// later transaction.
				HookDataIntermediary.Instance.BitMapVariable = null;
			}

			// Printing happens only when ChitReceipts is set and carries this transaction's
			// number.
			if (!HasBeenPrintedReceipt())
			{
				PrintReceipt();
			}

			return true;
		}

		private void InitialiseTransactionEntryCommentWithSignatureDetails()
		{
			_transactionEntryComment = "Signature: " + _signatureFilePath;
			InsertOrUpdateTransactionEntryComment();
		}

		public void UpdateTransactionEntryComment(int postId, string comment)
		{
			// Looks the entry up by Id through a probe entity and saves it through the entity
			// itself, replacing any earlier comment. An unknown Id changes nothing.
			var transactionEntry = TransactionEntryRepository.Get(new CyraVel.Data.RMS.Models.TransactionEntryEntity { Id = postId });
			if (transactionEntry == null)
			{
				return;
			}
			transactionEntry.Comment = comment;
			transactionEntry.Save();
		}

		/// <summary>
		/// The comment goes on the transaction's entry; a transaction without one gets none.
		/// </summary>
		private void InsertOrUpdateTransactionEntryComment()
		{
			var transactionEntry = TransactionEntryRepository.ByTransactionNumber(Transaction.TransactionNumber);
			if (transactionEntry != null)
			{
				UpdateTransactionEntryComment(transactionEntry.Id, _transactionEntryComment);
			}
		}


		private bool HasBeenCollectedSignature()
		{
			var signatures = HookDataIntermediary.Instance.BitMapVariable;
			// Null entries and zero-length arrays do not count as a signature.
			return signatures != null && signatures.Any(signature => signature != null && signature.Length > 0);
		}

		private bool HasBeenPrintedReceipt()
		{
			var chitReceipts = HookDataIntermediary.Instance.ChitReceipts;
			return chitReceipts == null || chitReceipts.TransactionNumber != Transaction.TransactionNumber;
		}

		private SignatureWriterResult WriteSignatureToFile()
		{
			// This is the single-file writer, so only the last non-empty captured signature is
			// saved.
			var signatureWriterActivity = new SignatureWriterActivity
			{
				SignatureWriterRequest = new SignatureWriterRequest
				{
					Signatures = HookDataIntermediary.Instance.BitMapVariable,
					TransactionNumber = Transaction.TransactionNumber
				},
				EftHandlerResult = HookDataIntermediary.Instance.EftHandlerResult
			};

			return signatureWriterActivity.Execute();
		}

		/// <summary>
		/// Prints the transaction's receipt units, the card receipts and the signature record on
		/// the configured OPOS printer, then clears them.
		/// </summary>
		private void PrintReceipt()
		{
			var receipt = new StringBuilder();
			receipt.AppendLine("Transaction " + Transaction.TransactionNumber);
			// With a null ReceiptUnits only the header line prints. A gift tender of 12.5 prints
			// as "Gift card ", then the holder info, then " 12.50".
			foreach (var receiptUnit in HookDataIntermediary.Instance.ChitReceipts.ReceiptUnits ?? new Support.DTO.Hooks.ReceiptUnit[0])
			{
				receipt.AppendLine(string.Format("{0}{1} {2:0.00}", receiptUnit.IsGift ? "Gift card " : "", receiptUnit.SplitCardHolderInfo, receiptUnit.TenderAmount));
			}
			var cardReceipts = HookDataIntermediary.Instance.EftHandlerResult?.CardReceipts;
			if (cardReceipts != null)
			{
				foreach (var cardReceipt in cardReceipts)
				{
					receipt.AppendLine(cardReceipt);
				}
			}
			// Set earlier in Execute only when the signature file was written.
			if (_transactionEntryComment != null)
			{
				receipt.AppendLine(_transactionEntryComment);
			}

			var printer = new OPOSPrintChit(CyraVelConfiguration.OposPrinterName) { Transaction = Transaction };
			// With no printer found, the text is dropped, but the receipts are still cleared
			// below.
			if (printer.OPOSPrinterFound())
			{
				printer.OpenClaimPOSPrinter();
				printer.PrintChit(receipt.ToString());
			}
			HookDataIntermediary.Instance.ClearChitReceipts();
		}

		private double GetDeviceTimeoutInSeconds()
		{
			return CyraVelConfiguration.RequestTimeoutMilliseconds / 1000.0;
		}
	}
}
