using CyraVel.Activities.Support.Enums;

namespace CyraVel.Activities.Support
{
    /// <summary>
    /// The program the plug-in runs in: the point of sale or the management program.
    /// </summary>
    public static class Platform
    {
        public static PlatformType CurrentPlatform { get; set; }
    }
}
