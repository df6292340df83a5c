using System;
using System.IO;
using System.Xml;
using System.Data;
using System.Data.SqlClient;
using System.Windows;
using System.Drawing;
using System.Security.Cryptography;

using PropertySettings = LORDENIX.Payments.Configuration.Properties.Settings;

namespace LORDENIX.Payments.Configuration {
	/// <summary>
	/// I control database access for you.
	/// </summary>
	public partial class RMSDatabase {
		/// <summary>
		/// Selects which set of connection values is requested and built.
		/// </summary>
		public enum RMSDatabaseType { Store, Headquarters };

		/// <summary>
		/// Static members are shared by the Store and Headquarters instances, so saving or
		/// reloading one affects the other.
		/// </summary>
		XmlNode savedConfig;
		SqlConnection dbConnection;
        RijndaelSimple rs;
		object configLock;

		/// <summary>
		/// Shared by every instance; Close leaves it, so the connection can be opened again.
		/// </summary>
		static string dbConnectionString;
		static Color exitColor;
		static bool masterMode;

		static string configurationFilePath;
        static XmlDocument savedConfiguration;

		static RMSDatabase store;
		static RMSDatabase headquarters;

		static string routePath; // Path to the route we are modifying

		public static event EventHandler<DatabaseSettingsNeededEventArgs> DatabaseSettingsNeeded;

        #region Settings

        static RMSDatabase() {
			dbConnectionString = string.Empty;
			exitColor = Color.Silver;
			masterMode = false;

			// The shared configuration file lives under the machine-wide application data folder,
			// so every user of the machine sees the same settings.
			configurationFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "CyraVel.xml");
			
			store = null;
			headquarters = null;

			// XPath root of the database settings; the presence of this node means headquarters is
			// configured, and its Type child means the store is.
			routePath = "Configuration/Database";

			// A configuration saved by an earlier start is read here.
			loadConfiguration();

			canSave = false;
		}
        #endregion

        #region Constructors
        /// <summary>
        /// This is the default constructor.  We will take the vals from settings and create a rms based sql conn.
        /// </summary>
        /// <param name="type">This is an enum to keep track of the connection we need to create / save.</param>
		private RMSDatabase(RMSDatabaseType type) {
			// The configuration file is loaded lazily here; when loading fails the instance is
			// left with no connection values set.
			if(headquartersConfigured == true && savedConfiguration == null) {
				// Create the database
				if(loadConfiguration() == false) {
					return;
				}
			}
            // Load the required database connection string
			configLock = headquartersConfigured.ToString();

			// Values from the loaded file are read through getDbValue, while values supplied
			// without a file are stored encrypted and must be decrypted.
			DatabaseSettingsNeededEventArgs dbVals = CreateDatabaseSettingsNeededEventArgs(type);

			if(headquartersConfigured == true) {
				Server = (string)getDbValue(dbVals.Server);
				// Port is parsed from text, so a missing or non-numeric value throws a
				// FormatException from the constructor.
				Port = Convert.ToInt32((string)getDbValue(dbVals.Port.ToString()));

				// The saved override flag is only read when the event args already request an
				// override; otherwise it is forced to false.
				OverridePort = ((dbVals.OverridePort == true) ? (Convert.ToBoolean((string)getDbValue(dbVals.OverridePort.ToString()))) : (false));

				User = (string)getDbValue(dbVals.User);
				Password = (string)getDbValue(dbVals.Password);
				Database = (string)getDbValue(dbVals.Database);
			}
			else {
				Server = RMSDatabase.DecryptString(Convert.ToString(dbVals.Server));
				Port = Convert.ToInt32(dbVals.Port);
				OverridePort = dbVals.OverridePort;
				User = RMSDatabase.DecryptString(Convert.ToString(dbVals.User));
				Password = RMSDatabase.DecryptString(Convert.ToString(dbVals.Password));
				Database = RMSDatabase.DecryptString(Convert.ToString(dbVals.Database));
			}
		}
		
		/// <summary>
		/// This is the default constructor.  We will take the decrypted vals from the switch and create a rms based sql conn.
		/// </summary>
		/// <param name="ea">DatabaseSettingsNeededEventArgs thats been decrypted from the switch.</param>
		private RMSDatabase(DatabaseSettingsNeededEventArgs ea) {
			// Builds the connection from values supplied by a DatabaseSettingsNeeded handler and
			// writes them into savedConfiguration before using them.
			DatabaseSettingsNeededEventArgs dbVals;

			// Load the required database connection string
			dbVals = ea;

            // Save to the configuration
			savedConfiguration.SelectSingleNode(routePath + "/Type")
				.SelectSingleNode("Server").InnerText = RMSDatabase.EncryptString(Convert.ToString(dbVals.Server));
			// Every SelectSingleNode call here requires the Type node to exist, otherwise a
			// NullReferenceException is thrown.
			savedConfiguration.SelectSingleNode(routePath + "/Type")
				.SelectSingleNode("Port").InnerText = Convert.ToString(dbVals.Port);
			savedConfiguration.SelectSingleNode(routePath + "/Type")
				.SelectSingleNode("OverridePort").InnerText = Convert.ToString(dbVals.OverridePort);
			// Server, user, password and database are written encrypted, while port and override
			// flag are written as plain text.
			savedConfiguration.SelectSingleNode(routePath + "/Type")
				.SelectSingleNode("User").InnerText = RMSDatabase.EncryptString(Convert.ToString(dbVals.User));
            savedConfiguration.SelectSingleNode(routePath + "/Type")
				.SelectSingleNode("Password").InnerText = RMSDatabase.EncryptString(Convert.ToString(dbVals.Password));
            savedConfiguration.SelectSingleNode(routePath + "/Type")
				.SelectSingleNode("Database").InnerText = RMSDatabase.EncryptString(Convert.ToString(dbVals.Database));

			// Save the configuration
			if(dbVals.Entered == true) {
				// The file is only saved to disk when the user actually entered values; otherwise
				// the change stays in memory.
				switchConfiguration(true);
				savedConfiguration.Save(configurationFilePath);
			}
			else {
				switchConfiguration(false);
			}

            // Setup the connection string
			configLock = masterMode.ToString();

			// The instance keeps the plain values; only the XML copy is encrypted.
			Server = dbVals.Server;
			Port = dbVals.Port;

			OverridePort = dbVals.OverridePort;

			User = dbVals.User;
			Password = dbVals.Password;
			Database = dbVals.Database;
		}
        #endregion

        #region Connection Parameters
        /// <summary>
        /// Gets or sets the server.
        /// </summary>
        /// <value>The server.</value>
		public string Server {
			get {
				return readFromSqlBuilder(sqlBuilder => sqlBuilder.DataSource);
			}
			set {
				writeToSqlBuilder(sqlBuilder => sqlBuilder.DataSource = value);
			}
		}
		/// <summary>
		/// Gets or sets the port.
		/// </summary>
		/// <value>The port.</value>
		public int Port {
			get {
				return (int)readFromSqlBuilder(sqlBuilder => sqlBuilder.PortNumber);
			}
			set {
				// Convert.ToUInt32 throws an OverflowException for a negative port.
				writeToSqlBuilder(sqlBuilder => sqlBuilder.PortNumber = Convert.ToUInt32(value));
			}
		}
		public bool OverridePort {
			get {
				return overridePort;
			}
			set {
				overridePort = value;
			}
		}

		bool overridePort { get; set; }
		/// <summary>
		/// Gets or sets the user.
		/// </summary>
		/// <value>The user.</value>
		public string User {
			get {
				return readFromSqlBuilder(sqlBuilder => sqlBuilder.UserID);
			}
			set {
				writeToSqlBuilder(sqlBuilder => sqlBuilder.UserID = value);
			}
		}
		/// <summary>
		/// Gets or sets the password.
		/// </summary>
		/// <value>The password.</value>
		public string Password {
			get {
				return readFromSqlBuilder(sqlBuilder => sqlBuilder.Password);
			}
			set {
				writeToSqlBuilder(sqlBuilder => sqlBuilder.Password = value);
			}
		}
		/// <summary>
		/// Gets or sets the database.
		/// </summary>
		/// <value>The database.</value>
		public string Database {
			get {
				return readFromSqlBuilder(sqlBuilder => sqlBuilder.InitialCatalog);
			}
			set {
				writeToSqlBuilder(sqlBuilder => sqlBuilder.InitialCatalog = value);
			}
		}
        #endregion

        #region Open & Close
        /// <summary>
        /// Opens the database connection.
        /// </summary>
        public void Open() {
			// Check connection status
			if(dbConnection != null) {
				// Open refuses to replace a connection that is fetching or executing; any other
				// existing connection is closed and replaced.
				if((dbConnection.State & ConnectionState.Fetching) != ConnectionState.Fetching) {
					if((dbConnection.State & ConnectionState.Executing) != ConnectionState.Executing) {
						dbConnection.Dispose();
					}
					else {
						throw new StatusUpdateException("Connection is executing.");
					}
				}
				else {
					throw new StatusUpdateException("Connection is fetching.");
				}
			}

            // First we make the connection
			dbConnection = new SqlConnection(dbConnectionString);
			dbConnection.Open();
		}
		/// <summary>
		/// Closes the database connection.
		/// </summary>
		public void Close() {
			// Check connection status
			if(dbConnection != null) {
				// Close also throws while a command is running, so callers must finish readers
				// first.
				if((dbConnection.State & ConnectionState.Fetching) != ConnectionState.Fetching) {
					if((dbConnection.State & ConnectionState.Executing) != ConnectionState.Executing) {
	                    // Pass
					}
					else {
						throw new StatusUpdateException("Connection is executing.");
					}
				}
				else {
					throw new StatusUpdateException("Connection is fetching.");
				}
			}
			else {
				// Closing twice is harmless because the second call finds no connection and
				// returns.
				return;
			}

			// First we will make sure the connection has been closed
			if(dbConnection.State != ConnectionState.Closed) {
				dbConnection.Close();
			}
			dbConnection.Dispose();
            
			dbConnection = null;
		}

		/// <summary>
		/// Gets the state of the database connection.
		/// </summary>
		/// <value>The state.</value>
		public ConnectionState State {
			get {
				// Throws a NullReferenceException when the connection has not been opened or has
				// already been closed.
				return dbConnection.State;
			}
		}
        #endregion

        #region Casting
        public static implicit operator SqlConnection(RMSDatabase databaseConfiguration) {
			// Returns null when the connection is not open, so an implicit cast can yield a null
			// SqlConnection.
			return databaseConfiguration.dbConnection;
		}
        #endregion

        #region Events
        /// <summary>
        /// Tells the listeners that creating or saving the configuration failed.
        /// </summary>
        static void onCreateOrSaveFailed() {
			// Copies the handler first so a subscriber removed on another thread cannot cause a
			// null call.
			EventHandler handler = CreateOrSaveFailed;
			if(handler != null) {
				handler(null, EventArgs.Empty);
			}
		}
		/// <summary>
		/// Asks the listeners for the database settings.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The settings to be filled in.</param>
		static void onDatabaseSettingsNeeded(object sender, DatabaseSettingsNeededEventArgs e) {
			EventHandler<DatabaseSettingsNeededEventArgs> handler = DatabaseSettingsNeeded;
			if(handler != null) {
				handler(sender, e);
			}
		}
        #endregion

        #region Configuration
        public static bool CanSave {
			get {
				return canSave;
			}
		}

		static bool canSave;

		public static event EventHandler CreateOrSaveFailed;

        /// <summary>
        /// Reloads the database.
        /// </summary>
        public static void Reload() {
			// With no loaded configuration there is nothing to reload, and canSave keeps its
			// current value.
			if(savedConfiguration == null) {
				return;
			}

			try {
				// First, dispose of the database
				if(RMSDatabase.store != null) {
					if(RMSDatabase.store.dbConnection != null) {
						RMSDatabase.store.Close();
					}
					RMSDatabase.store = null;
				}
				if(RMSDatabase.headquarters != null) {
					if(RMSDatabase.headquarters.dbConnection != null) {
						RMSDatabase.headquarters.Close();
					}
					RMSDatabase.headquarters = null;
				}

				// Now, reload the master database
				headquarters = new RMSDatabase(RMSDatabase.RMSDatabaseType.Headquarters);
			}
			catch(Exception) {
				// On failure canSave is left unchanged so the caller can still retry the save.
				onCreateOrSaveFailed();
				return;
			}

			// Reset only after a successful rebuild, marking the pending changes as applied.
			canSave = false;
		}
		/// <summary>
		/// Saves the database to the data store.
		/// </summary>
		public static void Save() {
            // CASE: null configuration
			if(savedConfiguration == null) {
				return;
			}

			// First, distroy the store
			if(store != null) {
				store.Close();
			}
			store = null;

			// The open store and headquarters connections are closed before they are dropped.
			try {
				// Now, recreate the headquarters database
				if(headquarters != null) {
					headquarters.Close();
				}
				headquarters = new RMSDatabase(RMSDatabase.RMSDatabaseType.Headquarters);
			}
            // CASE: some exception
			catch(Exception) {
				onCreateOrSaveFailed();
				return;
			}

			canSave = false;
		}

		public static bool HeadquartersConfigured {
			get {
				return (headquartersConfigured);
			}
		}

		static bool headquartersConfigured {
			get {
				// True as soon as the Configuration/Database node exists, even before store values
				// are added under Type.
				return savedConfiguration != null && savedConfiguration.SelectSingleNode(routePath) != null;
			}
		}

		public static RMSDatabase Headquarters {
			get {
                // CASE: database not cached
				if(headquarters == null) {
					// CASE: unencrypted master configuration
					if(savedConfiguration != null) {
						// Create the database
						if(loadConfiguration() == false) {
							return null;
						}

						headquarters = new RMSDatabase(RMSDatabase.RMSDatabaseType.Headquarters);
					}
                    // CASE: encrypted configuration
					else {
						// Create the database
                        DatabaseSettingsNeededEventArgs dbVals = new DatabaseSettingsNeededEventArgs() { TypeNeeded = RMSDatabase.RMSDatabaseType.Headquarters };
						// With no file and no subscriber the settings cannot be obtained, so this
						// fails loudly instead of returning an empty connection.
						if(RMSDatabase.DatabaseSettingsNeeded == null) {
							throw new DllNotFoundException("No switch started to get passcode.");
						}
						else {
							// The handler is expected to fill dbVals synchronously before the
							// constructor below reads it.
							onDatabaseSettingsNeeded(null, dbVals);
						}
						headquarters = new RMSDatabase(dbVals);
					}
				}

                // The return value
				return headquarters;
			}
		}

        #region Create & Reset
		/// <summary>
		/// Makes a new store configuration file.
		/// </summary>
		/// <param name="dbVals">The database values to be used.</param>
		public static void createDatabase(DatabaseSettingsNeededEventArgs dbVals) {
			savedConfiguration = new XmlDocument();
			// Starts from the empty template in the settings; the template must contain the
			// Database/Type child nodes used below.
			savedConfiguration.LoadXml(PropertySettings.Default.EmptyConfiguration);
			
			savedConfiguration.SelectSingleNode(routePath + "/Type")
				.SelectSingleNode("Server").InnerText = RMSDatabase.EncryptString(dbVals.Server);
			savedConfiguration.SelectSingleNode(routePath + "/Type")
				.SelectSingleNode("Port").InnerText = Convert.ToString(dbVals.Port);
			savedConfiguration.SelectSingleNode(routePath + "/Type")
				.SelectSingleNode("OverridePort").InnerText = Convert.ToString(dbVals.OverridePort);
			savedConfiguration.SelectSingleNode(routePath + "/Type")
				.SelectSingleNode("User").InnerText = RMSDatabase.EncryptString(dbVals.User);
			savedConfiguration.SelectSingleNode(routePath + "/Type")
				.SelectSingleNode("Password").InnerText = RMSDatabase.EncryptString(dbVals.Password);
			savedConfiguration.SelectSingleNode(routePath + "/Type")
				.SelectSingleNode("Database").InnerText = RMSDatabase.EncryptString(dbVals.Database);
			
			// Overwrites any existing configuration file at the shared path.
			savedConfiguration.Save(configurationFilePath);

			canSave = true;
		}

		public static bool StoreConfigured {
			get {
				return storeConfigured;
			}
		}

		static bool storeConfigured {
			get {
				// The store counts as configured only while the Type child exists; ResetStore
				// removes it.
				return savedConfiguration != null && savedConfiguration.SelectSingleNode(routePath + "/Type") != null;
			}
		}

		public static RMSDatabase Store {
			get {
				// CASE: store not cached
				if(store == null) {
					// CASE: Unencrypted master configuration
					if(savedConfiguration != null) {
                        // Create the database
						if(loadConfiguration() == false) {
							return null;
						}

						store = new RMSDatabase(RMSDatabase.RMSDatabaseType.Store);
					}
					// CASE: Encrypted configuration
					else {
						// Create the database
						DatabaseSettingsNeededEventArgs dbVals = new DatabaseSettingsNeededEventArgs() { TypeNeeded = RMSDatabase.RMSDatabaseType.Store };
						if(RMSDatabase.DatabaseSettingsNeeded == null) {
							throw new DllNotFoundException("No switch started to get passcode.");
						}
						else {
							onDatabaseSettingsNeeded(null, dbVals);
						}
						store = new RMSDatabase(dbVals);
					}
				}
                // The return value
				return store;
			}
		}

        /// <summary>
        /// Resets the store.
        /// </summary>
        public static void ResetStore() {
			// CASE: At head
			if(savedConfiguration == null) {
				return;
			}

			store = null;

			// Throws if the Type node was already removed, so calling ResetStore twice fails.
			savedConfiguration.SelectSingleNode(routePath)
				.RemoveChild(savedConfiguration.SelectSingleNode(routePath + "/Type"));

			savedConfiguration.Save(configurationFilePath);

			canSave = true;
		}
		/// <summary>
		/// Resets the headquarters.
		/// </summary>
		public static void ResetHeadquarters() {
			// CASE: In master mode at store
			if(savedConfiguration != null) {
				// Only resets when no configuration is loaded; a loaded configuration is never
				// overwritten here.
				return;
			}

            // Prepare
			headquarters = null;

			// Get the tags
			savedConfiguration = new XmlDocument();
			savedConfiguration.LoadXml(PropertySettings.Default.EmptyConfiguration);

			savedConfiguration.Save(configurationFilePath);

			canSave = true;
		}
        #endregion
        #endregion

        #region UI Helpers
        /// <summary>
        /// Assigns the logo from the specified image path.
        /// </summary>
        /// <param name="pathToLogo">Path to logo.</param>
        public static void SetLogo(string pathToLogo) {
			// Each UI setter is a no-op unless a configuration is loaded and writing is enabled.
			if(savedConfiguration == null || writeConfigurationFile == false) {
				return;
			}
			savedConfiguration.SelectSingleNode("Configuration")
				.SelectSingleNode("Logo").InnerText = pathToLogo;
			savedConfiguration.Save(configurationFilePath);
		}
		/// <summary>
		/// Sets the name of the program.
		/// <para>Default: CyraVel.exe</para>
		/// </summary>
		/// <param name="programPath">Program path.</param>
		public static void SetProgramName(string programPath) {
			if(savedConfiguration == null || writeConfigurationFile == false) {
				return;
			}
            savedConfiguration.SelectSingleNode("Configuration")
				.SelectSingleNode("Program").InnerText = programPath;
			savedConfiguration.Save(configurationFilePath);
		}
		/// <summary>
		/// Sets the color of the background.
		/// </summary>
		/// <param name="bgColor">Bg color.</param>
		public static void SetBackGroundColor(Color bgColor) {
			if(savedConfiguration == null || writeConfigurationFile == false) {
				return;
			}
			savedConfiguration.SelectSingleNode("Configuration")
				.SelectSingleNode("BackGroundColor").InnerText = bgColor.ToArgb().ToString("X");
			savedConfiguration.Save(configurationFilePath);
		}
        #endregion
    }
}
