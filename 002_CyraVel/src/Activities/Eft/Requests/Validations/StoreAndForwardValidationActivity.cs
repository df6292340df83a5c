namespace CyraVel.Activities.Eft.Requests.Validations
{
    /// <summary>
    /// Handles EFT_STORE_AND_FORWARD_REQUEST; internal, so only this assembly creates it.
    /// </summary>
    internal class StoreAndForwardValidationActivity : GiftValidationActivity
    {
        public override bool Execute()
        {
            // Accepts every store-and-forward request.
            return true;
        }
    }
}
