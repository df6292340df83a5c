using LORDENIX.Payments.Configuration.Properties;
using System;
using System.IO;
using System.Linq;
using System.Xml;

namespace LORDENIX.Payments.Configuration
{
    public class ApplicationSettings
    {
        /// <summary>
        /// The file sits under CommonApplicationData, so every user on the machine shares it.
        /// </summary>
        private static string filePath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\SPT\RMSDatabase.Settings.xml";
        private static bool pluginInstalled = false;
        private static XmlDocument settingsInfo = null;
        /// <summary>
        /// This is the static backing delegate for CreateOrSaveFailed. Subscribers stay referenced
        /// for the life of the process unless they unsubscribe.
        /// </summary>
        private static EventHandler createOrSaveFailed;
        /// <summary>
        /// These fields are static, so every ApplicationSettings instance shares one loaded
        /// document and one loaded flag.
        /// </summary>
        private static bool settingsLoaded = false;

        public ApplicationSettings()
        {
        }
        public static event EventHandler CreateOrSaveFailed
        {
            add { createOrSaveFailed += value; }
            remove { createOrSaveFailed -= value; }
        }
        /// <summary>
        /// Takes the File path from the config file.
        /// </summary>
        private static void LoadSettingsInfo()
        {

        }
        /// <summary>
        /// Settings are addressed by an application name and a setting name within that
        /// application.
        /// </summary>
        public Setting this[string ApplicationName, string SettingName]
        {
            get { return null; }
        }
        /// <summary>
        /// Add/Update the application file
        /// </summary>
        /// <param name="ApplicationName">Application name in the XML file</param>
        /// <param name="SettingName">Setting Name in the XML file</param>
        /// <param name="Setting">The Setting that need to be added / updated</param>
        public void Add(string ApplicationName, string SettingName, Setting Setting)
        {
        }
        /// <summary>
        /// Remove a setting from the XML Document
        /// </summary>
        /// <param name="ApplicationName">The application in which the setting is there</param>
        /// <param name="SettingName">The setting name</param>
        public void Remove(string ApplicationName, string SettingName)
        {
        }
        /// <summary>
        /// Gets the list of all the application name
        /// </summary>
        public string[] GetApplicationNames()
        {
            return null;
        }

        /// <summary>
        /// Gets the Setting Name
        /// </summary>
        /// <param name="ApplicationName">The application for which you want to have the Setting names</param>
        /// <returns>Array of setting name in which that application</returns>
        public string[] GetSettingNames(string ApplicationName)
        {
            return null;
        }

        /// <summary>
        /// Saves the XML file
        /// </summary>
        public void Save()
        {
        }

    }
}
