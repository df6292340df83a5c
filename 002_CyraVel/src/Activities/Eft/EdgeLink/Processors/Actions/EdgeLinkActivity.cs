/*
 * Sends a chain of EdgeLink commands for one payment, each built from the request and, where the
 * builder asks for it, from the result of the step before. Execute seeds the chain with a result
 * whose ApprovalResponseText is "REFERRAL" and feeds each result into the next builder in array
 * order. HandleCommandBuilder decides per step whether to send the new command through
 * EdgeLinkClient, pass the earlier result through untouched, or adjust its subtotal. A command
 * sent while the previous result carries no XML may also collect the customer's signature.
 */
using System;
using System.IO;
using CyraVel.Activities.DeviceInteraction.Ingenico.Actions;
using CyraVel.Activities.Eft.EdgeLink.Processors.Commands;
using CyraVel.Configuration;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft.EdgeLink;

namespace CyraVel.Activities.Eft.EdgeLink.Processors.Actions
{
    public class EdgeLinkActivity : IEdgeLinkActivity
    {
        /// <summary>
        /// Setting a single builder replaces the whole chain with a one-element array.
        /// </summary>
        public IEdgeLinkCommandBuilderActivity CommandBuilder { set { this.CommandBuilders = new[] { value }; } }
        public IEdgeLinkCommandBuilderActivity[] CommandBuilders { set; get; }

        /// <summary>
        /// Holds the most recent signature request; each request method replaces it with a new
        /// instance.
        /// </summary>
        private SignatureRequestActivity SignatureRequestActivity;

        public EdgeLinkResult Execute()
        {
            var current = new EdgeLinkResult() {ApprovalResponseText = "REFERRAL"};
            // Order matters: each builder sees the result left by the one before it, and the last
            // result is returned. An empty array returns the seed unchanged.
            foreach (var commandBuilder in this.CommandBuilders)
            {
                current = this.HandleCommandBuilder(commandBuilder, current);
            }
            return current;
        }
        private EdgeLinkResult HandleCommandBuilder(IEdgeLinkCommandBuilderActivity commandBuilder, EdgeLinkResult previousResult)
        {
            // Each step writes to its own file in the temp directory, named by a new GUID in "N"
            // form (32 hex digits) plus ".txt", so steps never share an output file.
            commandBuilder.OutputFileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".txt");
            // Dependent builders, such as the managed payer data one, receive the previous result
            // before Execute builds their command.
            if (commandBuilder is IDependentEdgeLinkCommandBuilderActivity dependentCommandBuilder)
                dependentCommandBuilder.BaseEdgeLinkResult = previousResult;
            // The command is built on every step, even when a branch below then returns the
            // earlier result without sending it.
            var command = commandBuilder.Execute();
           
            // A previous result without XML means the command is sent, and the reply then goes
            // through TakeSignature.
            if (previousResult.XML == null)
                return this.TakeSignature(command, new EdgeLinkClient().Do(command, previousResult));

            // An earlier result that is not "APPROVED" is returned as is, and the new command is
            // not sent.
            if (previousResult.ApprovalResponseText != "APPROVED")
                return previousResult;
            else if(previousResult.CommandName != "PROD" && previousResult.CommandName != "EMV_PROD" && previousResult.CommandName != "VOID")
                  return new EdgeLinkClient().Do(command, previousResult);
            else
            {
                // After an approved PROD, EMV_PROD or VOID the new command is not sent; the gift
                // card redemption's paid amount is taken off the subtotal instead, e.g. "25.00"
                // minus 10.00 gives "15.00". SubTotalAmount must parse as an invariant-culture
                // decimal and GiftCardRedemption must be set.
                decimal paidAmount = decimal.Parse(previousResult.SubTotalAmount, System.Globalization.CultureInfo.InvariantCulture) - previousResult.GiftCardRedemption.PaidAmount;
                previousResult.SubTotalAmount = paidAmount.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
                return previousResult;
            }
        }

        /// <summary>
        /// An approved payment whose command asks for the customer's signature gets it: drawn on
        /// the screen where the settings enable it, otherwise on the PIN pad.
        /// </summary>
        private EdgeLinkResult TakeSignature(CommandBuilderResult command, EdgeLinkResult result)
        {
            if (command.RequiresCustomerSignature && result.ApprovalResponseText == "APPROVED")
            {
                result.Signature = CyraVelConfiguration.EnableOnScreenSignatureCatpure
                    ? new AcquireSignatureOnScreenActivity().Execute()
                    : this.RequestCustomerSignature(command, result, false);
            }
            return result;
        }

        private string RequestSignatureData(CommandBuilderResult command)
        {
            if (!command.RequiresMerchantSignature && !command.RequiresCustomerSignature)
                return null;
            this.SignatureRequestActivity = new SignatureRequestActivity();
            this.SignatureRequestActivity.SignatureMode = command.SignatureFormat;
            this.SignatureRequestActivity.SignatureData = default(byte[]);

            this.SignatureRequestActivity.Execute();
            return (this.SignatureRequestActivity == null) ? null : this.SignatureRequestActivity.SignatureData == null ? null : System.Convert.ToBase64String(this.SignatureRequestActivity.SignatureData);
          }
        /// <summary>
        /// Runs a signature request in customer mode with the payment details and the command's
        /// signature format, and gives back the captured bytes or null.
        /// </summary>
        private byte[] RequestCustomerSignature(CommandBuilderResult command, EdgeLinkResult paymentInfo, bool isBalance)
        {
            this.SignatureRequestActivity = new SignatureRequestActivity();
            this.SignatureRequestActivity.PaymentInfo = paymentInfo;
            this.SignatureRequestActivity.SignatureMode = command.SignatureFormat;
            this.SignatureRequestActivity.CustSignMode = true;
            this.SignatureRequestActivity.Execute();
            return (this.SignatureRequestActivity == null) ? null : this.SignatureRequestActivity.SignatureData == null ? null : (this.SignatureRequestActivity.SignatureData);
         }
        private byte[] RequestMerchantSignature(CommandBuilderResult command, EdgeLinkResult paymentInfo, bool isBalance)
        {
            this.SignatureRequestActivity = new SignatureRequestActivity();
            this.SignatureRequestActivity.PaymentInfo = paymentInfo;
            this.SignatureRequestActivity.SignatureMode = command.SignatureFormat;
            this.SignatureRequestActivity.CustSignMode = false;
            this.SignatureRequestActivity.Execute();
            return (this.SignatureRequestActivity == null) ? null : this.SignatureRequestActivity.SignatureData == null ? null : this.SignatureRequestActivity.SignatureData;
        }
    }
}
