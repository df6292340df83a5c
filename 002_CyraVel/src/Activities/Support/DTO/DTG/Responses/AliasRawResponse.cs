/*
 * Gateway response under root GatewayResponse that reads only the inherited code and description.
 */
using System.Xml.Serialization;

namespace CyraVel.Activities.Support.DTO.DTG.Responses
{
    [XmlRoot("GatewayResponse")]
    public class AliasRawResponse : BaseRawResponse<AliasRawResponse>
    {
    }
}
