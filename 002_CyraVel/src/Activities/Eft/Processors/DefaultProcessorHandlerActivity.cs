using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft;

namespace CyraVel.Activities.Eft.Processors
{
    /// <summary>
    /// Handler used when no payment processor is configured.
    /// </summary>
    public class DefaultProcessorHandlerActivity : IEftResultActivity
    {
        public EftRequest EftRequest { get; set; }

        public EftResult Execute() => null;
    }
}
