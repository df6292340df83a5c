/*
 * EFT step and tender activity outcomes; OK is zero in both, so defaults read OK.
 */
namespace CyraVel.Activities.Support.Enums.Eft
{
    public enum EftResultStatus
    {
        OK = 0,
        Stop = 1,
        Retry = 2,
        Rollback = 3,
        Partial = 4,
        None = 5,
        NotProcessed = 6,
    }

    public enum TenderActivityResult
    {
        OK = 0,
        Cancel = 1,
    }
}
