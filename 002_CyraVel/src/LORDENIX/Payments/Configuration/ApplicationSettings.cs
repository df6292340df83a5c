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
            LoadSettingsInfo();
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
            if (settingsLoaded)
            {
                return;
            }
            settingsInfo = new XmlDocument();
            if (File.Exists(filePath))
            {
                settingsInfo.Load(filePath);
            }
            else
            {
                settingsInfo.AppendChild(settingsInfo.CreateElement("Settings"));
            }
            settingsLoaded = true;
        }

        /// <summary>
        /// The application's element, created when <paramref name="create"/> is set; else null when missing.
        /// </summary>
        private static XmlElement ApplicationNode(string ApplicationName, bool create)
        {
            XmlElement application = settingsInfo.DocumentElement.ChildNodes.OfType<XmlElement>()
                .FirstOrDefault(node => node.GetAttribute("Name") == ApplicationName);
            if (application == null && create)
            {
                application = settingsInfo.CreateElement("Application");
                application.SetAttribute("Name", ApplicationName);
                settingsInfo.DocumentElement.AppendChild(application);
            }
            return application;
        }

        /// <summary>
        /// The setting's element, or null when missing.
        /// </summary>
        private static XmlElement SettingNode(XmlElement application, string SettingName)
        {
            return application == null ? null : application.ChildNodes.OfType<XmlElement>()
                .FirstOrDefault(node => node.GetAttribute("Name") == SettingName);
        }
        /// <summary>
        /// Settings are addressed by an application name and a setting name within that
        /// application.
        /// </summary>
        public Setting this[string ApplicationName, string SettingName]
        {
            get
            {
                XmlElement node = SettingNode(ApplicationNode(ApplicationName, false), SettingName);
                if (node == null)
                {
                    return null;
                }
                Setting setting = new Setting(node.InnerText, bool.Parse(node.GetAttribute("IsWritable")),
                    bool.Parse(node.GetAttribute("Visible")), bool.Parse(node.GetAttribute("Masked")));
                setting.ApplicationName = ApplicationName;
                setting.SettingName = SettingName;
                return setting;
            }
        }
        /// <summary>
        /// Add/Update the application file
        /// </summary>
        /// <param name="ApplicationName">Application name in the XML file</param>
        /// <param name="SettingName">Setting Name in the XML file</param>
        /// <param name="Setting">The Setting that need to be added / updated</param>
        public void Add(string ApplicationName, string SettingName, Setting Setting)
        {
            XmlElement application = ApplicationNode(ApplicationName, true);
            XmlElement node = SettingNode(application, SettingName);
            if (node == null)
            {
                node = settingsInfo.CreateElement("Setting");
                node.SetAttribute("Name", SettingName);
                application.AppendChild(node);
            }
            node.SetAttribute("Visible", Setting.Visible.ToString());
            node.SetAttribute("Masked", Setting.Masked.ToString());
            node.SetAttribute("IsWritable", Setting.IsWritable.ToString());
            // The file keeps the value encrypted, as the setting does.
            node.InnerText = Get.Encryption().Encrypt(Setting.GetRealValue());
            Setting.ApplicationName = ApplicationName;
            Setting.SettingName = SettingName;
        }
        /// <summary>
        /// Remove a setting from the XML Document
        /// </summary>
        /// <param name="ApplicationName">The application in which the setting is there</param>
        /// <param name="SettingName">The setting name</param>
        public void Remove(string ApplicationName, string SettingName)
        {
            XmlElement node = SettingNode(ApplicationNode(ApplicationName, false), SettingName);
            if (node != null)
            {
                node.ParentNode.RemoveChild(node);
            }
        }
        /// <summary>
        /// Gets the list of all the application name
        /// </summary>
        public string[] GetApplicationNames()
        {
            return settingsInfo.DocumentElement.ChildNodes.OfType<XmlElement>()
                .Select(node => node.GetAttribute("Name")).ToArray();
        }

        /// <summary>
        /// Gets the Setting Name
        /// </summary>
        /// <param name="ApplicationName">The application for which you want to have the Setting names</param>
        /// <returns>Array of setting name in which that application</returns>
        public string[] GetSettingNames(string ApplicationName)
        {
            XmlElement application = ApplicationNode(ApplicationName, false);
            return application == null ? new string[0] : application.ChildNodes.OfType<XmlElement>()
                .Select(node => node.GetAttribute("Name")).ToArray();
        }

        /// <summary>
        /// Saves the XML file
        /// </summary>
        public void Save()
        {
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(filePath));
                settingsInfo.Save(filePath);
            }
            catch (Exception)
            {
                EventHandler handler = createOrSaveFailed;
                if (handler != null)
                {
                    handler(null, EventArgs.Empty);
                }
            }
        }

    }
}
