using System.Data.SqlTypes;
using System.Drawing;
using System.Linq;
using RetailHero.POS.Core.Shared.Contracts.Models;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO;
using CyraVel.Activities.Support.DTO.Configuration;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Activities.Support.DTO.Hooks.Helpers;
using CyraVel.Core.Services.Helper.Extensions;
using CyraVel.Data.RMS.Extensions;
using CyraVel.Data.RMS.Repositories.Contextual;

namespace CyraVel.Activities.Hooks.Helpers
{
	/// <summary>
	/// Retrieves the signature value from the collected peripheral, retrievs the png(.net Image)
	/// and converts it to bitmap and then byte[] and then saves it to a file (return the path)
	/// 
	/// At the end, sends a http request to save to sqlite3 for printing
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
			return null;
		}

		internal Bitmap ReSizeTheImage(Bitmap bitmap)
		{
			return null;
		}

		/// <summary>
		/// Takes the account number with the image so the saved file can be tied to one tender.
		/// Overriding this replaces the whole save step.
		/// </summary>
		protected virtual string SaveBitmap(Bitmap image, string accountNumber)
		{
			return null;
		}
	}
}
