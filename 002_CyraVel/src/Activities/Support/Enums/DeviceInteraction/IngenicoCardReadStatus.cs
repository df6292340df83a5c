/*
 * Outcomes of an Ingenico card read; 4, 5 and 8 have no member, so casting them gives unnamed
 * values.
 */
namespace CyraVel.Activities.Support.Enums.DeviceInteraction
{
    public enum IngenicoCardReadStatus
    {
        GoodRead = 0,
        BadRead = 1,
        Cancelled = 2,
        ButtonPressed = 3,
        InvalidPrompt = 6,
        EncryptionFailed = 7,
        Declined = 9,
    }
}
