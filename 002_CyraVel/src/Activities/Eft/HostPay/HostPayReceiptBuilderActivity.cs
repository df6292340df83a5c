/*
 * Builds the receipt line by line from the reply set through HostPayResult and the tender set
 * through RequestTenderType. HandleHostPayRequestsActivity calls it only after a successful reply.
 */
using System.Globalization;
using System.Text;
using CyraVel.Activities.Properties;
using CyraVel.Data.Enums;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO;

namespace CyraVel.Activities.Eft.HostPay
{
    /// <summary>
    /// The card receipt of an approved HostPay payment: HostPay's own receipt text, the approval,
    /// the approved amount and, for an EBT tender, the benefit balance left.
    /// </summary>
    public class HostPayReceiptBuilderActivity : IResultActivity<string>
    {
        private TenderType _tenderType;
        private HostPayPaymentResponse _hostPayPaymentResponse;

        /// <summary>
        /// HostPayResult must be set before Execute, or the first read of it throws.
        /// </summary>
        public string Execute()
        {
            var receipt = new StringBuilder();
            // An empty or whitespace-only HostPay receipt is skipped. Otherwise its trailing
            // whitespace and line breaks are trimmed, so no blank line falls before the approval
            // line.
            if (!string.IsNullOrWhiteSpace(_hostPayPaymentResponse.CustomerReceipt))
            {
                receipt.AppendLine(_hostPayPaymentResponse.CustomerReceipt.TrimEnd());
            }
            // The approval line is formatted with the current culture, while the amount and
            // balance lines use the invariant culture, so their numbers do not follow the
            // machine's decimal separator.
            receipt.AppendLine(string.Format(Resources.ApprovalCodeFormattedReceiptHeaderText, _hostPayPaymentResponse.BankApprovalCode));
            receipt.AppendLine(string.Format(CultureInfo.InvariantCulture, Resources.ApprovedAmountFormattedReceiptText, _hostPayPaymentResponse.AuthorizedAmount));
            // Only FoodStamp and CashBenefit tenders get a balance line. Any other tender type
            // ends the receipt after the approved amount.
            if (_tenderType == TenderType.FoodStamp)
            {
                receipt.AppendLine(string.Format(CultureInfo.InvariantCulture, Resources.ReceiptElpcFoodStampBalanceFormattedText, _hostPayPaymentResponse.HostPayBalanceAmount));
            }
            else if (_tenderType == TenderType.CashBenefit)
            {
                receipt.AppendLine(string.Format(CultureInfo.InvariantCulture, Resources.ReceiptElpcCashBenefitBalanceFormattedText, _hostPayPaymentResponse.HostPayBalanceAmount));
            }

            return receipt.ToString();
        }

        /** PROPERTIES **/
        public TenderType RequestTenderType
        {
            get
            {
                return _tenderType;
            }

            set
            {
                _tenderType = value;
            }
        }

        public HostPayPaymentResponse HostPayResult
        {
            get
            {
                return _hostPayPaymentResponse;
            }

            set
            {
                _hostPayPaymentResponse = value;
            }
        }
    }
}
