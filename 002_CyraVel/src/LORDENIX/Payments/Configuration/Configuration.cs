using System;
using System.Linq;

namespace LORDENIX.Payments.Configuration
{
    /// <summary>
    /// Holds the configuration for the database access and default the store number and register number.
    /// </summary>
    [Obsolete("This class will be removed in the next implementation.\r\nUse RMSDatabase.Store or RMSDatabase.Headquarters instead.")]
    public class Configuration
    {
        /// <summary>
        /// Marked Obsolete, so every use of this class raises a compiler warning pointing to
        /// RMSDatabase.Store or RMSDatabase.Headquarters.
        /// </summary>
        private RMSDatabase DBConfiguration;

        /// <summary>
        /// Takes a parameter to determine the configuration type.
        /// Initializes the server, user, password and database from the connection strings in the settings file.
        /// </summary>
        public Configuration(string type)
        {
            RMSDatabase.RMSDatabaseType databaseType = (RMSDatabase.RMSDatabaseType)Enum.Parse(typeof(RMSDatabase.RMSDatabaseType), type, true);
            DBConfiguration = databaseType == RMSDatabase.RMSDatabaseType.Headquarters ? RMSDatabase.Headquarters : RMSDatabase.Store;
        }

        /// <summary>
        /// Property to get the server(s).
        /// </summary>
        public string Server
        {
            get { return DBConfiguration.Server; }
        }

        /// <summary>
        /// Property to get the user to connect with.
        /// </summary>
        public string User
        {
            get { return DBConfiguration.User; }
        }

        /// <summary>
        /// Property to get the password to connect with.
        /// </summary>
        public string Password
        {
            get { return DBConfiguration.Password; }
        }

        /// <summary>
        /// Property to get the name of the database.
        /// </summary>
        public string Database
        {
            get { return DBConfiguration.Database; }
        }
    }
}
