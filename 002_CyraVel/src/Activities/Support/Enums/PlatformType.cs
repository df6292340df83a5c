namespace CyraVel.Activities.Support.Enums
{
    /// <summary>
    /// The programs the plug-in runs in.
    /// </summary>
    public enum PlatformType
    {
        POS,
        Management
    }
}
