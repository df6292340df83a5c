namespace CyraVel.Activities.Support.Enums.Eft
{
    public enum EftResultStatus
    {
        OK = 0,
        Stop = 1,
        Retry = 2,
        Rollback = 3,
        Partial = 4,
        Approved = 5,
        ApprovedPart = 6,
        Busy = 7,
        Failed = 8,
        None = 9,
        NotProcessed = 10,
    }

    public enum TenderActivityResult
    {
        OK = 0,
        Cancel = 1,
    }
}
