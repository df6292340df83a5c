using System.Collections.Generic;
using System.Linq;
using System.Text;
using CyraVel.Activities.Eft.Processors;
using CyraVel.Activities.Properties;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Activities.Support.Enums.Eft;
using CyraVel.Activities.Views;
using CyraVel.Activities.Views.Models;
using CyraVel.Data.Enums;

namespace CyraVel.Activities.Hooks.Helpers
{
	/// <summary>
	/// Produces the list of EFT results to take off the sale when a card tender has to be rolled
	/// back. Callers get that list from Execute, not from the EftResultsTobeRemoved property.
	/// </summary>
	public class RollbackSuccessfulTendersActivity : IResultActivity<LinkedList<EftResult>>
	{
		public IEnumerable<EftResult> EftResults { get; set; }

		public LinkedList<EftResult> EftResultsTobeRemoved { get; set; }

		private MessageView messageView;
		private IEnumerable<EftResult> eftResultsSuccess;
		LinkedList<EftResult> eftResultsTobeRemoved;

		/// <summary>
		/// Returns the private eftResultsTobeRemoved field, not the public property. Setting
		/// EftResultsTobeRemoved from outside does not change what Execute returns.
		/// </summary>
		public LinkedList<EftResult> Execute()
		{
			Initialize();
			var eftRequests = new LinkedList<EftRequest>(CreateEftRequests());
			ReturnTenders(eftRequests);
			ShowMessageView(BuildResultsString(eftRequests));
			return this.eftResultsTobeRemoved;
		}

		/// <summary>
		/// The approved payments are the ones to reverse; none is removed yet.
		/// </summary>
		private LinkedList<EftResult> Initialize()
		{
			eftResultsSuccess = EftResults.Where(eftResult => eftResult.Status == EftResultStatus.OK || eftResult.Status == EftResultStatus.Partial).ToList();
			this.eftResultsTobeRemoved = new LinkedList<EftResult>();
			return this.eftResultsTobeRemoved;
		}

		/// <summary>
		/// One reversal a payment: a card payment is reversed as a card (debit) payment, an EBT
		/// payment as a cash benefit one, any other as a checking payment.
		/// </summary>
		private IEnumerable<EftRequest> CreateEftRequests()
		{
			foreach (var eftResult in eftResultsSuccess)
			{
				switch (eftResult.TenderType)
				{
					case TenderType.Credit:
					case TenderType.CreditOnly:
					case TenderType.Debit:
						yield return CreateDebitRequest(eftResult);
						break;
					case TenderType.FoodStamp:
					case TenderType.CashBenefit:
						yield return CreateCashRequest(eftResult);
						break;
					default:
						yield return CreateCheckingRequest(eftResult);
						break;
				}
			}
		}

		private EftRequest CreateDebitRequest(EftResult eftResult)
		{
			var eftRequest = CreateReversal(eftResult);
			eftRequest.RequestType = eftResult.TenderType == TenderType.Debit ? RequestType.VoidDebitPurchase : RequestType.VoidSale;
			return eftRequest;
		}

		private EftRequest CreateCheckingRequest(EftResult eftResult)
		{
			var eftRequest = CreateReversal(eftResult);
			eftRequest.RequestType = RequestType.VoidSale;
			return eftRequest;
		}

		private EftRequest CreateCashRequest(EftResult eftResult)
		{
			var eftRequest = CreateReversal(eftResult);
			eftRequest.RequestType = RequestType.VoidDebitPurchase;
			return eftRequest;
		}

		/// <summary>
		/// A void of the payment at the processor that approved it, naming it by its reference.
		/// </summary>
		private static EftRequest CreateReversal(EftResult eftResult)
		{
			var eftRequest = new EftRequest
			{
				LookupId = eftResult.RequestLookupId,
				PaymentType = PaymentType.Void,
				PaymentProcessorType = eftResult.PaymentProcessorType,
				TenderType = eftResult.TenderType,
				TenderName = eftResult.TenderName,
				TenderedAmount = eftResult.ApprovedAmount ?? eftResult.TenderedAmount,
				OriginalTransactionNo = eftResult.ReferenceId,
				AuthorizationCode = eftResult.ApprovalCode
			};
			return eftRequest;
		}

		/// <summary>
		/// Sends each reversal; a payment whose reversal the processor approved is removed from
		/// the sale.
		/// </summary>
		private void ReturnTenders(LinkedList<EftRequest> eftRequests)
		{
			foreach (var eftRequest in eftRequests)
			{
				var reversal = ProcessorHandlerActivityFactory.Create(eftRequest.PaymentProcessorType, eftRequest).Execute();
				eftRequest.LastRequest.Result = reversal.Status;
				if (reversal.Status == EftResultStatus.OK)
				{
					this.eftResultsTobeRemoved.AddLast(eftResultsSuccess.First(eftResult => eftResult.RequestLookupId == eftRequest.LookupId));
				}
			}
		}

		/// <summary>
		/// A line a reversal: the tender, the amount and whether it was reversed.
		/// </summary>
		private string BuildResultsString(LinkedList<EftRequest> eftRequests)
		{
			var results = new StringBuilder();
			foreach (var eftRequest in eftRequests)
			{
				results.AppendLine(string.Format("{0} {1:0.00}: {2}", eftRequest.TenderName, eftRequest.TenderedAmount,
					eftRequest.LastRequest.Result == EftResultStatus.OK ? "reversed" : "not reversed"));
			}
			return results.ToString();
		}

		/// <summary>
		/// Tells the cashier what was rolled back.
		/// </summary>
		private void ShowMessageView(string results)
		{
			messageView = new MessageView(new MessageViewModel { Caption = Resources.RollbackCaptionText, Message = results, RequirePassword = false });
			messageView.ShowDialog();
		}
	}
}
