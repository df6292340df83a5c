using CyraVel.Activities.Support;
using CyraVel.Activities.Views;

namespace CyraVel.Activities.Eft.EdgeLink.Processors.Commands
{
    public class AcquireSignatureOnScreenActivity : IResultActivity<byte[]>
    {
        /// <summary>
        /// The signature the customer draws on the screen, or null when it is cancelled.
        /// </summary>
        public byte[] Execute()
        {
            using (var signatureView = new MobileSignatureView())
            {
                return signatureView.ShowDialog() == System.Windows.Forms.DialogResult.OK ? signatureView.Signature : null;
            }
        }
    }
}
