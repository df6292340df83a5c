/*
 * Builds the EdgeLink request that adjusts an earlier sale, typically to add a tip. The request
 * header carries the Edge identifiers and the AdjustSale action. The command body carries the
 * invoice-based request id, the amounts and the original transaction number. Both parts are
 * returned together with the base class's output file name.
 */
using CyraVel.Activities.Support.DTO.Eft.EdgeLink;
using CyraVel.Activities.Support.DTO.Eft.EdgeLink.Requests;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Activities.Support.Enums;

namespace CyraVel.Activities.Eft.EdgeLink.Processors.Commands
{
    public class AdjustSaleCommandBuilderActivity : CommandBuilderActivity
    {
        public EftRequest EftRequest { get; set; }

        public override CommandBuilderResult Execute()
        {
            // The terminal id goes through MakeTerminalIdUniqueForEachTransaction rather than
            // being sent exactly as configured.
            EdgeLinkRequest edgeLinkRequest = new EdgeLinkRequest
            {
                EdgeWebID = GetEdgeWebId(),
                TerminalID = MakeTerminalIdUniqueForEachTransaction(EdgeTerminalId),
                AuthKey = EdgeAuthKey,
                Action = EECAction.AdjustSale
            };

            // TransactionID names the sale being adjusted, and GratuityAmount carries the tip from
            // the EFT request.
            var data = new AdjustSaleCommand
            {
                RequestID = GetElavonTransactionReference(EftRequest.InvoiceNumber),
                Amount = EftRequest.TenderedAmount,
                GratuityAmount = EftRequest.TipAmount,
                TransactionID = EftRequest.OriginalTransactionNo,
            };

            return new CommandBuilderResult
            {
                CommandContract = data,
                EdgeLinkRequest = edgeLinkRequest,
                OutputFileName = this.OutputFileName
            };
        }
    }
}
