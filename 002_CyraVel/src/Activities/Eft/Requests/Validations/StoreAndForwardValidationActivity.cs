using CyraVel.Configuration;

namespace CyraVel.Activities.Eft.Requests.Validations
{
    /// <summary>
    /// Handles EFT_STORE_AND_FORWARD_REQUEST; internal, so only this assembly creates it.
    /// </summary>
    internal class StoreAndForwardValidationActivity : GiftValidationActivity
    {
        public override bool Execute()
        {
            // A store-and-forward request needs the offline database to queue it in.
            return !string.IsNullOrEmpty(CyraVelConfiguration.OfflineDatabasePath);
        }
    }
}
