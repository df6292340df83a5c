using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Activities.Support.DTO.Hooks.Helpers;
using CyraVel.Configuration;

namespace CyraVel.Activities.Hooks.Helpers
{
	/// <summary>
	/// Retrieves the signature value from the collected peripheral, retrievs the png(.net Image)
	/// and converts it to bitmap and then saves it to a file in the signature folder (return the path)
	/// </summary>
	public class SignatureWriterActivity : IResultActivity<SignatureWriterResult>
	{
		public SignatureWriterRequest SignatureWriterRequest { get; set; }

		public EftHandlerResult EftHandlerResult { get; set; }

		private SignatureWriterRequest request;
		private EftHandlerResult result;

		/// <summary>
		/// Only hands off to the virtual CreateBitMapSignature. A subclass override therefore
		/// decides the result, even when Execute is reached through a base-class reference.
		/// </summary>
		public SignatureWriterResult Execute()
		{			
			return this.CreateBitMapSignature();
		}

		/// <summary>
		/// Kept virtual so the split-tender writer can build its own result. Callers should allow
		/// for a null result.
		/// </summary>
		protected virtual SignatureWriterResult CreateBitMapSignature()
		{
			// The file is named after the transaction and the first payment's card, so the last
			// signature taken is the one it keeps.
			var writerResult = new SignatureWriterResult();
			var signature = SignatureWriterRequest.Signatures.LastOrDefault(taken => taken != null && taken.Length > 0);
			if (signature != null)
			{
				writerResult.FilePath = SaveBitmap(ToBitmap(signature), EftHandlerResult?.EftResult?.FirstOrDefault()?.CardAccountNumber);
				writerResult.WroteSignatureToFile = true;
			}
			return writerResult;
		}

		/// <summary>
		/// The captured image (PNG or any format GDI+ reads) as a bitmap of the receipt's size.
		/// </summary>
		protected Bitmap ToBitmap(byte[] signature)
		{
			using (var stream = new MemoryStream(signature))
			using (var image = new Bitmap(stream))
			{
				return ReSizeTheImage(image);
			}
		}

		/// <summary>
		/// Scales the image down to the printable width of a receipt, keeping its proportions.
		/// </summary>
		internal Bitmap ReSizeTheImage(Bitmap bitmap)
		{
			const int receiptWidth = 300;
			var width = System.Math.Min(bitmap.Width, receiptWidth);
			var height = System.Math.Max(1, bitmap.Height * width / bitmap.Width);
			return new Bitmap(bitmap, new Size(width, height));
		}

		/// <summary>
		/// Takes the account number with the image so the saved file can be tied to one tender.
		/// Overriding this replaces the whole save step.
		/// </summary>
		protected virtual string SaveBitmap(Bitmap image, string accountNumber)
		{
			var fileName = SignatureWriterRequest.SignatureFileName
				?? string.Format("{0}_{1}_{2}.bmp", SignatureWriterRequest.TransactionNumber, SignatureWriterRequest.Register, LastFour(accountNumber));
			return SaveBitmapAs(image, fileName);
		}

		protected static string SaveBitmapAs(Bitmap image, string fileName)
		{
			Directory.CreateDirectory(CyraVelConfiguration.SignatureFolder);
			var path = Path.Combine(CyraVelConfiguration.SignatureFolder, fileName);
			using (image)
			{
				image.Save(path, ImageFormat.Bmp);
			}
			return path;
		}

		protected static string LastFour(string accountNumber)
		{
			return string.IsNullOrEmpty(accountNumber) || accountNumber.Length < 4 ? "0000" : accountNumber.Substring(accountNumber.Length - 4);
		}
	}
}
