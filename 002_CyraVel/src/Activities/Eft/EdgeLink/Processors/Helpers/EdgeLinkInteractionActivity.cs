using CyraVel.Activities.Support;

namespace CyraVel.Activities.Eft.EdgeLink.Processors.Helpers
{
    public class EdgeLinkInteractionActivity : IResultActivity<string>
    {
        public string Execute()
        {
            return null;
        }

        private string BuildTransactionCommand()
        {
            return null;
        }

        public string EdgeLinkPcTransactionCommand { get; set; }
    }
}
