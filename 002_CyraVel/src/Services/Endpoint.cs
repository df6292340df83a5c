namespace CyraVel.Services
{
    /// <summary>
    /// The CyraVel service's calls: the service a client is made for (its row of CyraVelServices)
    /// and the paths posted to.
    /// </summary>
    public static class Endpoint
    {
        /// <summary>
        /// The service that software tracking reports to: the payment service.
        /// </summary>
        public const string TrackSoftwareActivity = "payment";

        public const string Token = "CyraVel/PaymentService.svc/json/GetToken";

        public const string TrackSoftware = "CyraVel/PaymentService.svc/json/TrackSoftware";
    }

    public static class Constants
    {
        /// <summary>
        /// Heads the log entry of a failed service call.
        /// </summary>
        public const string ExceptionLogHeader = "CyraVel service call failed";
    }
}
