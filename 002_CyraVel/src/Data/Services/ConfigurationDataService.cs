using CyraVel.Configuration;

namespace CyraVel.Data.Services
{
    /// <summary>
    /// The plug-in settings the data layer reads.
    /// </summary>
    public class ConfigurationDataService
    {
        private readonly TerminalConfiguration cyraVelConfiguration = new TerminalConfiguration();

        public static ConfigurationDataService Default { get; } = new ConfigurationDataService();

        public TerminalConfiguration GetCyraVelConfiguration()
        {
            return cyraVelConfiguration;
        }
    }

    /// <summary>
    /// This terminal's settings: payment records are stamped with its TerminalID and looked up by
    /// it.
    /// </summary>
    public class TerminalConfiguration
    {
        /// <summary>
        /// The terminal's id in the settings, which the EdgeLink commands send too.
        /// </summary>
        public string TerminalID
        {
            get { return CyraVelConfiguration.XpressLinkTerminalID; }
        }
    }
}
