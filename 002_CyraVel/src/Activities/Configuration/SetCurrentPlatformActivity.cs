/*
 * Sets the process-wide current platform from a display name: only "Point Of Sale" selects POS,
 * and every other value selects Management.
 */
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.Enums;

namespace CyraVel.Activities.Configuration
{
    public class SetCurrentPlatformActivity : IVoidActivity
    {
        private string _platform;

        public void Execute()
        {
            // The match is exact and case-sensitive, so "point of sale" selects Management; a null
            // name also falls to the default case.
            switch (_platform)
            {
                case "Point Of Sale":
                    Platform.CurrentPlatform = PlatformType.POS;
                    break;

                default:
                    Platform.CurrentPlatform = PlatformType.Management;
                    break;
            }
        }

        public SetCurrentPlatformActivity(string platform)
        {
            _platform = platform;
        }
    }
}
