namespace CyraVel.Activities.Support.Enums.Eft.Fenrodex
{
    /// <summary>
    /// Approved is zero here, so a default value reads as Approved; the other FenrodexResponseStatus
    /// uses zero for NotDefined.
    /// </summary>
    public enum FenrodexResponseStatus
    {
        Approved = 0,
        Declined = 1,
        Unprocessed = 2,
        NoResponse = 3,
        Unknown = 4,
    }
}
