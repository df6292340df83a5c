using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Configuration;
using CyraVel.Activities.Support.DTO.Eft.EdgeLink;
using CyraVel.Activities.Support.EEC.Requests;
using CyraVel.Activities.Support.Enums;
using CyraVel.Activities.Support.DTO.EEC.Responses.PinPad;
using System;
using System.Linq;

namespace CyraVel.Activities.DeviceInteraction.Ingenico.Actions
{
    public class SignatureRequestActivity : IResultActivity<byte[]>
    {
        public SignatureRequestActivity()
        {
        }

        /// <summary>
        /// For the device; a device without a terminal type of its own is the register's terminal.
        /// </summary>
        public SignatureRequestActivity(Device device)
        {
            if (device.TerminalType != TerminalType.NotDefined)
            {
                CurrentTerminalType = device.TerminalType;
            }
        }

        /// <summary>
        /// Only Ingenico and MagTek are handled; any other terminal type throws instead of
        /// returning null.
        /// </summary>
        public byte[] Execute()
        {
            switch (CurrentTerminalType)
            {
                case TerminalType.Ingenico:
                    // Both branches send the same "25" argument, but MagTek uses the visibility
                    // request type.
                    SignatureData = RequestIngenicoSignature();
                    onSignCompleted(new signatureEventArgs { signature = SignatureData });
                    return SignatureData;
                case TerminalType.MagTek:
                    SignatureData = RequestMagTekSignature();
                    onSignCompleted(new signatureEventArgs { signature = SignatureData });
                    return SignatureData;
            }
            throw new Exception("Not supported card reader type. Please check, if card reader connection is properly configured");
        }

        private TerminalType GetCurrentTerminalType()
        {
            return TerminalTypeChecker.Instance.CurrentTerminalType;
        }

        private byte[] RequestIngenicoSignature()
        {
            CustomSignatureRequest request = new CustomSignatureRequest("25");
            EECCommunicationFacade communicationFacade = new EECCommunicationFacade();
            CustomSignatureResponse response = communicationFacade.MakeRequestBlocking<CustomSignatureResponse>(request, ApiEndpointPaths.HardwareDataEntry);
            // Not checked for null, so an empty response or data section throws here.
            return response.data.signature;
        }

        private byte[] RequestMagTekSignature()
        {
            CustomVisibilitySignatureRequest request = new CustomVisibilitySignatureRequest("25");
            EECCommunicationFacade communicationFacade = new EECCommunicationFacade();
            CustomSignatureResponse response = communicationFacade.MakeRequestBlocking<CustomSignatureResponse>(request, ApiEndpointPaths.HardwareDataEntry);
            return response.data.signature;
        }

        /// <summary>
        /// Event used to pass data from two event handlers
        /// </summary>
        public event EventHandler<signatureEventArgs> signRequestCompleted;

        /// <summary>
        /// Raises the signRequestCompleted event
        /// </summary>
        /// <param name="e"></param>
        public void onSignCompleted(signatureEventArgs e)
        {
            // Copies nothing to a local first, so a handler removed on another thread between the
            // check and the call can cause a null reference.
            if (signRequestCompleted != null)
                signRequestCompleted(this, e);
        }

        #region Properties
        /// <summary>
        /// Starts as the register's terminal type.
        /// </summary>
        public TerminalType CurrentTerminalType { get; set; } = TerminalTypeChecker.Instance.CurrentTerminalType;
        /// <summary>
        /// The signature the pad gave, once Execute has run.
        /// </summary>
        public byte[] SignatureData { get; set; }
        /// <summary>
        /// The signature format the command asks for.
        /// </summary>
        public string SignatureMode { get; set; }
        /// <summary>
        /// The payment the signature is for.
        /// </summary>
        public EdgeLinkResult PaymentInfo { get; set; }
        /// <summary>
        /// True for the customer's signature, false for the merchant's.
        /// </summary>
        public bool CustSignMode { get; set; }
        #endregion
    }
    public class signatureEventArgs : EventArgs
    {
        #region Properties

        private byte[] _signature;
        public byte[] signature
        {
            get { return _signature; }
            set { _signature = value; }
        }
        
        #endregion
    }
}
