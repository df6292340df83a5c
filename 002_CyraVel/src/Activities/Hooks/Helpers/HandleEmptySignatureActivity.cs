using System.Collections.Generic;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Activities.Support.Enums.Eft;

namespace CyraVel.Activities.Hooks.Helpers
{
    /// <summary>
    /// The outcome where no signature is taken here (on the POS pad the pad keeps it): the tender
    /// goes on with no signature, and what was left for the receipt stays as it is.
    /// </summary>
    public class HandleEmptySignatureActivity : IResultActivity<EftHandlerResult>
    {
        public EftHandlerResult Execute()
        {
            return new EftHandlerResult
            {
                Status = EftResultStatus.OK,
                Signatures = new LinkedList<byte[]>()
            };
        }
    }
}
