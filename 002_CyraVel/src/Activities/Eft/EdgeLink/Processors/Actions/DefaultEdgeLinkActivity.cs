using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft.EdgeLink;
using CyraVel.Enums;

namespace CyraVel.Activities.Eft.EdgeLink.Processors.Actions
{
    public class DefaultEdgeLinkActivity : IEdgeLinkActivity
    {
        public EdgeLinkResult Execute()
        {
            return new EdgeLinkResult()
            {
                 State = EdgeLinkResultStatus.Successful
            };
        }
    }
}
