using CyraVel.Activities.Support.Enums.EdgeLink.Commands;
using SharpLib.Security.Cryptography;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.DeviceInteraction;
using CyraVel.Activities.Support.DTO.EEC.Responses.PinPad;
using CyraVel.Activities.Support.EEC.Requests;

namespace CyraVel.Activities.Eft.EdgeLink.Processors.Commands
{
    public class AcquireSignatureOnScreenActivity : IResultActivity<byte[]>
    {
        /// <summary>
        /// Always returns null, so callers get no signature.
        /// </summary>
        public byte[] Execute()
        {
            return null;
        }
    }
}
