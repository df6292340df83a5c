/*
 * Returns a fresh EdgeLink result with status Success and every other member at its default,
 * without sending any command; the factory uses it for payment types it has no chain for.
 */
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft.EdgeLink;
using CyraVel.Activities.Support.Enums.Eft.EdgeLink;

namespace CyraVel.Activities.Eft.EdgeLink.Processors.Actions
{
    public class DefaultEdgeLinkActivity : IEdgeLinkActivity
    {
        public EdgeLinkResult Execute()
        {
            return new EdgeLinkResult()
            {
                 Status = EdgeLinkResponseCode.Success
            };
        }
    }
}
