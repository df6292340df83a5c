/*
 * Builds the SALE command for a card payment from the EftRequest. The tendered amount serves as
 * amount, subtotal and total, tax and tip are zero, and the batch number, track two data and
 * signature requirement are filled in. When the UseManagedPayerData parameter is true it appends
 * address data and, if the customer's existing card is selected, that card's account id. It also
 * keeps the selected managed payer data entity on the command. That step loads the merchant lane
 * for the customer and amount as a side effect.
 */
using System;
using System.Linq;
using System.Text;
using CyraVel.Activities.Common.BuildTender;
using CyraVel.Activities.Eft.EdgeLink.Processors.Actions;
using CyraVel.Activities.Support;
using CyraVel.Configuration;
using CyraVel.Activities.Support.Enums.Views.ManagedPayerData;
using CyraVel.Data.RMS.Models;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Activities.Support.DTO.Eft.EdgeLink;
using CyraVel.Activities.Support.Enums;

namespace CyraVel.Activities.Eft.EdgeLink.Processors.Commands
{
    public class SaleCommandBuilderActivity : CommandBuilderActivity
    {
        public override CommandBuilderResult Execute()
        {

            // TrackTwo is null when the request has no parent card data; RequiresCustomerSignature
            // is decided here, before any reply comes back.
            var result= new CommandBuilderResult()
            {
                 Amount = this.FormatAmount(this.EftRequest.TenderedAmount),
                 OutputFileName = this.OutputFileName,
                 CommandName = "SALE",
                 BatchNumber = this.EftRequest.LastRequest.BatchNo,
                 MerchantId = this.EftRequest.MerchantId,
                 OriginalMerchantId = this.EftRequest.OriginalMerchantId,
                 OriginalTransactionNumber = this.EftRequest.OriginalTransactionNo,
                 OriginalTransactionDate = this.EftRequest.OriginalTransactionDate,
                 OriginalBatchNumber =this.EftRequest.OriginalBatchNo,
                 OriginalTransactionSn = this.EftRequest.OriginalTransactionSequenceNumber,
                 TerminalId = this.EftRequest.TerminalId,
                 TransactionNumber = this.EftRequest.LastRequest.TransactionNo,
                 UseTokenization = this.ShouldUseTokenization(),
                 EcommerceType = String.Empty,
                 TaxAmount = "0.00",
                 SubTotalAmount = this.FormatAmount(this.EftRequest.TenderedAmount),
                 TipAmount="0.00",
                 TotalAmount = this.FormatAmount(this.EftRequest.TenderedAmount),
                 EdcType = "01,02,03,04,07,12",
                 TrackTwo = this.EftRequest.ParentCardData?.TrackTwo,
                 RequiresCustomerSignature = this.RequiresCustomerSignature()
            };
            // bool.Parse throws on a missing or non-boolean parameter value, so the parameter must
            // be configured.
            if (this.UseManagedPayerData())
            {
                // BuildCardTokenData runs before the next line reads selectedManagedPayerData,
                // which it sets; when it returns null, the concatenation leaves only the AVS and
                // CardPresent elements.
                result.ManagedPayerData = this.BuildManagedPayerData() + this.BuildCardTokenData();
                result.SelectedManagedPayerDataEntity = this.selectedManagedPayerData;
            }
            return result;
        }

        private bool UseManagedPayerData()
        {
            return bool.Parse(this.GetParameter("UseManagedPayerData"));
        }
        private string BuildManagedPayerData()
        {
            var DataBuilder=new StringBuilder();
            // Escape gives null for a null address or postal code, leaving an empty element;
            // characters such as "<" or "&" in them become entities.
            DataBuilder.Append(
                $"<AVSStreet>{System.Security.SecurityElement.Escape(this.EftRequest.CustomerAddress) ?? default(String)}</AVSStreet>" +
                $"<AVSZip>{System.Security.SecurityElement.Escape(this.EftRequest.CustomerPostalCode) ?? default(String)}</AVSZip>" +
                $"<CardPresent>{this.Value01(this.EftRequest.PaymentMethod != PaymentMethod.Keyed)}</CardPresent>");
            return DataBuilder.ToString();
        }
        /// <summary>
        /// Set only when an existing card is selected; otherwise it stays null and is handed to the
        /// command as null.
        /// </summary>
        private ManagedPayerDataEntity selectedManagedPayerData;

        /// <summary>
        /// The account id of the customer's card on file that the sale is made with, when the
        /// merchant's relations give one for the customer and the amount.
        /// </summary>
        private string BuildCardTokenData()
        {
            // Load runs before both the selection check and the read of Merchant below.
            MerchantLane.Instance.Load(this.EftRequest.CustomerId, this.EftRequest.TenderedAmount);
            // Any selection other than UseExistingCard sends no account id.
            if (this.GetManagedPayerData(this.EftRequest.CustomerId).SelectionAction != ManagedPayerDataSelectionAction.UseExistingCard)
            {
                return null;
            }

            this.selectedManagedPayerData = MerchantLane.Instance.Merchant.ManagedPayerData;
            return $"<AccountId>{System.Security.SecurityElement.Escape(this.selectedManagedPayerData.PayerData)}</AccountId>";
        }
        /// <summary>
        /// The customer signs a sale from the signature minimum of the settings up, on a PIN pad
        /// or on the screen where the settings enable it.
        /// </summary>
        private bool RequiresCustomerSignature()
        {
            // Example: with a minimum of 25.00, a 30.00 sale on a mobile terminal needs a
            // signature, while a 20.00 sale never does, whatever the terminal. At exactly the
            // minimum a signature is required. The terminal type is only looked up when the amount
            // qualifies.
            return this.EftRequest.TenderedAmount >= CyraVelConfiguration.SignatureCaptureMinimum
                && (new DetermineTerminalTypeActivity().Execute() == TerminalType.Mobile || CyraVelConfiguration.EnableOnScreenSignatureCatpure);
        }

        private string GetCardBinData()
        {
            return default(String);
        }
        private string GetTerminalAttendanceFlag()
        {
            return this.CurrentTerminalType == TerminalType.Attendant ? "0" : "1";
        }
        private bool IsKnownBin(string value)
        {
            return default(bool);
        }
        private void StoreEmvTags()
        {
        }
        private void UpdateDeviceTransaction()
        {
        }
        public EftRequest EftRequest { get; set; }
        public EECCreditDebit CreditOrDebit { get; set; }
        public TerminalType CurrentTerminalType { set; get; }
    }
}
