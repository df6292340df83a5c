using CyraVel.Activities.Support.Enums;

namespace CyraVel.Activities.Support.DTO.Eft.EdgeLink.Requests
{
    /// <summary>
    /// Who asks EdgeLink for what: the merchant's XpressLink credentials and the action.
    /// </summary>
    public class EdgeLinkRequest
    {
        public string EdgeWebID { get; set; }
        public string TerminalID { get; set; }
        public string AuthKey { get; set; }
        public EECAction Action { get; set; }
    }
}
