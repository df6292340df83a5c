using CyraVel.Data.RMS.Repositories;

namespace CyraVel.Activities.Support
{
    /// <summary>
    /// The paths of the PIN pad service's API.
    /// </summary>
    public static class ApiEndpointPaths
    {
        public const string HardwareDataEntry = "api/hardware/dataentry";
    }

    /// <summary>
    /// How the PIN pad ended an action.
    /// </summary>
    public enum ActionCompletionStatus
    {
        OK = 0,
        Cancelled = 1,
        Failed = 2,
    }

    /// <summary>
    /// Talks to the PIN pad (RCM) service: a request is posted as JSON to one of its paths, at the
    /// address kept as the 'rcm' entry of the plug-in's services, and the caller waits for the
    /// answer.
    /// </summary>
    public class EECCommunicationFacade
    {
        public T MakeRequestBlocking<T>(object request, string path)
        {
            return new CyraVelRepository().CreateRestClient("rcm").Post<T>(path, null, request);
        }
    }
}
