using System.Drawing;
using RetailHero.POS.Core.Shared.Contracts.Models;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Activities.Support.DTO.Hooks.Helpers;
using CyraVel.Core.Services.Helper.Converters;
using CyraVel.Core.Services.Helper.Extensions;

namespace CyraVel.Activities.Hooks.Helpers
{
	/// <summary>
	/// Hides Execute with new rather than overriding it. Through a SignatureWriterActivity
	/// reference the base Execute runs, but it still reaches the CreateBitMapSignature override
	/// below by virtual dispatch.
	/// </summary>
	public class SplitSignatureWriterActivity : SignatureWriterActivity, IResultActivity<SignatureWriterResult>
	{
		public ITransaction Transaction { get; set; }
		private ITransaction transaction;

		new public SignatureWriterResult Execute()
		{
			return this.CreateBitMapSignature();
		}

		/// <summary>
		/// Overrides the base build step, so the base Execute and the hiding Execute both reach
		/// this method.
		/// </summary>
		protected override SignatureWriterResult CreateBitMapSignature()
		{
			return null;
		}

		protected override string SaveBitmap(Bitmap image, string accountNumber)
		{
			return null;
		}
	}
}
