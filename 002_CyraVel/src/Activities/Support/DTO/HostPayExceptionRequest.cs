namespace CyraVel.Activities.Support.DTO
{
    /// <summary>
    /// One exchange with the HostPay web API, as it is kept for later inspection: the payload sent,
    /// the reply and the state of the request around it.
    /// </summary>
    public sealed class HostPayExceptionRequest
    {
        public HostPayPaymentResponse Response { get; set; }

        public string Command { get; set; }

        public string JsonRequest { get; set; }

        public static HostPayExceptionRequest Create(HostPayPaymentResponse response, string command, string jsonRequest)
        {
            return new HostPayExceptionRequest { Response = response, Command = command, JsonRequest = jsonRequest };
        }

        public override string ToString()
        {
            return string.Format("{0}; reply {1} {2}; payload {3}", JsonRequest, Response?.HostPayCode, Response?.ResponseCodeText, Command);
        }
    }
}
