/*
 * Writes a separate bitmap file for each split-tender payment that carries a signature, where the
 * base writer saves only one. Each payment's signature goes through the inherited ToBitmap and is
 * saved under a name built from Transaction's number and that payment's card, so Transaction and
 * EftHandlerResult must be set before Execute.
 */
using System.Drawing;
using System.Linq;
using RetailHero.POS.Core.Shared.Contracts.Models;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Activities.Support.DTO.Hooks.Helpers;

namespace CyraVel.Activities.Hooks.Helpers
{
	public class SplitSignatureWriterActivity : SignatureWriterActivity, IResultActivity<SignatureWriterResult>
	{
		public ITransaction Transaction { get; set; }
		private ITransaction transaction;

		new public SignatureWriterResult Execute()
		{
			return this.CreateBitMapSignature();
		}

		protected override SignatureWriterResult CreateBitMapSignature()
		{
			var writerResult = new SignatureWriterResult();
			foreach (var eftResult in EftHandlerResult.EftResult.Where(eftResult => eftResult.Signature != null && eftResult.Signature.Length > 0))
			{
				// FilePath is overwritten on each pass, so the result holds only the last file
				// written.
				writerResult.FilePath = SaveBitmap(ToBitmap(eftResult.Signature), eftResult.CardAccountNumber);
				writerResult.WroteSignatureToFile = true;
			}
			return writerResult;
		}

		/// <summary>
		/// One file per split tender, named by the transaction and the tender's card.
		/// </summary>
		protected override string SaveBitmap(Bitmap image, string accountNumber)
		{
			// A missing card number, or one shorter than four digits, gives 0000. For example,
			// transaction 1234 with a card ending 5678 gives 1234_5678.bmp.
			return SaveBitmapAs(image, string.Format("{0}_{1}.bmp", Transaction.TransactionNumber, LastFour(accountNumber)));
		}
	}
}
