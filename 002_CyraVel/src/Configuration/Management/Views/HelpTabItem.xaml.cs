/*
 * Shows the configured contact information on the help tab and, when built with a configuration
 * view, registers itself as that view's "Help" section tab. The parameterless constructor builds
 * the controls and fills the text before the second constructor attaches the view.
 */
using System.Configuration;

namespace CyraVel.Configuration.Management.Views
{
    /// <summary>
    /// HelpTabItem
    /// </summary>
    public partial class HelpTabItem
    {
        private ConfigurationView _configView;

        /// <summary>
        /// HelpTabItem constructor
        /// </summary>
        public HelpTabItem()
        {
            InitializeComponent();

            // Every appSettings key is visited, but only "ContactInformation" is used, and only
            // its first value is shown.
            foreach (var key in ConfigurationManager.AppSettings.AllKeys)
            {
                switch (key)
                {
                    case "ContactInformation": ContactInformationTextBlock.Text = ConfigurationManager.AppSettings.GetValues(key)[0]; break;
                }
            }
        }

        /// <summary>
        /// Configuration View Constructor
        /// </summary>
        /// <param name="configurationView">Configuration View</param>
        public HelpTabItem(ConfigurationView configurationView)
            : this()
        {
            ConfigurationView = configurationView;
        }

        /// <summary>
        /// ConfigurationView
        /// </summary>
        public ConfigurationView ConfigurationView
        {
            get { return _configView; }

            set
            {
                _configView = value;
                // Needs a non-null view whose section collection holds a "Help" entry.
                _configView.SectionsCollection["Help"].SectionTabItem = this;
            }
        }
    }
}
