/*
 * Inherits the base gift checks of GiftValidationActivity unchanged.
 */
namespace CyraVel.Activities.Eft.Requests.Validations
{
    public class GiftRedeemValidationActivity : GiftValidationActivity
    {
    }
}
