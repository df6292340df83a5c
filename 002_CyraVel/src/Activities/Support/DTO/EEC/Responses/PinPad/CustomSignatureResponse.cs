using CyraVel.Activities.Support;

namespace CyraVel.Activities.Support.DTO.EEC.Responses.PinPad
{
    /// <summary>
    /// The PIN pad's answer to a signature request: the signature as image bytes (base 64 in the
    /// JSON).
    /// </summary>
    public class CustomSignatureResponse
    {
        public ActionCompletionStatus CompletionStatus { get; set; }

        public SignatureResponseData data { get; set; }
    }

    public class SignatureResponseData
    {
        public byte[] signature { get; set; }
    }
}
