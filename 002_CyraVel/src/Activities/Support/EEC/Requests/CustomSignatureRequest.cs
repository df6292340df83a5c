namespace CyraVel.Activities.Support.EEC.Requests
{
    /// <summary>
    /// Asks the PIN pad for the customer's signature on the given signature form.
    /// </summary>
    public class CustomSignatureRequest
    {
        public CustomSignatureRequest(string signatureForm)
        {
            data = new SignatureRequestData { hardwareDataEntryRequestType = "SIGNATURE", signatureForm = signatureForm };
        }

        public SignatureRequestData data { get; }
    }

    /// <summary>
    /// Asks the PIN pad for the signature and shows it to the customer while it is written.
    /// </summary>
    public class CustomVisibilitySignatureRequest : CustomSignatureRequest
    {
        public CustomVisibilitySignatureRequest(string signatureForm) : base(signatureForm)
        {
            data.showSignature = true;
        }
    }

    public class SignatureRequestData
    {
        public string hardwareDataEntryRequestType { get; set; }
        public string signatureForm { get; set; }
        public bool showSignature { get; set; }
    }
}
