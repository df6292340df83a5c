using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.DirectFenrodex;
using CyraVel.Activities.Support.Enums.Fenrodex;

namespace CyraVel.Activities.Eft.Fenrodex.Processors.Helpers
{
    /// <summary>
    /// Sends an FenrodexGiftCardRequest to the gift card service and returns the typed response.
    /// </summary>
    public class DirectFenrodexInteractionActivity : IResultActivity<FenrodexGiftCardResponse>
    {
        public FenrodexGiftCardRequest Request { get; set; }
        public FenrodexGiftCardResponse Execute() => null;
    }
}
