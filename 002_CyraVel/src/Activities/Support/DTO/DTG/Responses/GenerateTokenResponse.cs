/*
 * Carries a track-two string and key serial number, with no parsing or checks.
 */
namespace CyraVel.Activities.Support.DTO.DTG.Responses
{
    internal class GenerateTokenResponse
    {
        public string TrackTwo { get; set; }

        public string KeySerialNumber { get; set; }
    }
}
