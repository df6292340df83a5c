using System;
using System.IO;
using System.Xml;
using System.Data.SqlClient;
using System.Security.Cryptography;

namespace LORDENIX.Payments.Configuration {
	public partial class RMSDatabase {
		/// <summary>
		/// Whether the UI setters may write the configuration file: on once the file was loaded or
		/// entered values were saved to it.
		/// </summary>
		static bool writeConfigurationFile;

		/// <summary>
		/// The port, kept beside the connection string and shared the same way (a SQL Server
		/// connection string has no port of its own).
		/// </summary>
		static uint dbPortNumber;

		/// <summary>
		/// Reads the configuration file when there is one; without a file what is loaded stays.
		/// </summary>
		/// <returns>Whether a configuration is loaded.</returns>
		static bool loadConfiguration() {
			if(File.Exists(configurationFilePath)) {
				try {
					XmlDocument configuration = new XmlDocument();
					configuration.Load(configurationFilePath);
					savedConfiguration = configuration;
				}
				catch(Exception) {
					return false;
				}
				switchConfiguration(true);
			}
			return savedConfiguration != null;
		}

		/// <summary>
		/// Gives the saved values as they stand in the configuration: Server, User, Password and
		/// Database encrypted, Port and OverridePort as plain text.
		/// </summary>
		/// <param name="type">The database the values are for.</param>
		static DatabaseSettingsNeededEventArgs CreateDatabaseSettingsNeededEventArgs(RMSDatabaseType type) {
			XmlNode values = savedConfiguration.SelectSingleNode(routePath + "/Type");

			return new DatabaseSettingsNeededEventArgs() {
				TypeNeeded = type,
				Server = values.SelectSingleNode("Server").InnerText,
				Port = Convert.ToInt32(values.SelectSingleNode("Port").InnerText),
				OverridePort = Convert.ToBoolean(values.SelectSingleNode("OverridePort").InnerText),
				User = values.SelectSingleNode("User").InnerText,
				Password = values.SelectSingleNode("Password").InnerText,
				Database = values.SelectSingleNode("Database").InnerText
			};
		}

		/// <summary>
		/// Gives the plain form of a saved value. Encrypted values are decrypted; Port and
		/// OverridePort are saved as plain text, are no cipher text and come back as they are.
		/// </summary>
		/// <param name="value">The saved value.</param>
		static object getDbValue(string value) {
			try {
				return DecryptString(value);
			}
			catch(FormatException) {
				return value;
			}
			catch(CryptographicException) {
				return value;
			}
		}

		/// <summary>
		/// Encrypts a value for the configuration file.
		/// </summary>
		static string EncryptString(string value) {
			return Get.Encryption().Encrypt(value);
		}
		/// <summary>
		/// Decrypts a value from the configuration file.
		/// </summary>
		static string DecryptString(string value) {
			return Get.Encryption().Decrypt(value);
		}

		/// <summary>
		/// Switches writing the configuration file on, when the values are kept in the file, or off,
		/// when they stay in memory.
		/// </summary>
		/// <param name="writeFile">Whether the file may be written.</param>
		static void switchConfiguration(bool writeFile) {
			writeConfigurationFile = writeFile;
		}

		/// <summary>
		/// Reads a value of the shared connection string.
		/// </summary>
		T readFromSqlBuilder<T>(Func<ConnectionStringBuilder, T> read) {
			lock(configLock) {
				return read(new ConnectionStringBuilder(dbConnectionString, dbPortNumber));
			}
		}
		/// <summary>
		/// Changes a value of the shared connection string.
		/// </summary>
		void writeToSqlBuilder(Action<ConnectionStringBuilder> write) {
			lock(configLock) {
				ConnectionStringBuilder sqlBuilder = new ConnectionStringBuilder(dbConnectionString, dbPortNumber);
				write(sqlBuilder);
				dbConnectionString = sqlBuilder.ConnectionString;
				dbPortNumber = sqlBuilder.PortNumber;
			}
		}

		/// <summary>
		/// The connection string's values, with the port beside them.
		/// </summary>
		sealed class ConnectionStringBuilder {
			readonly SqlConnectionStringBuilder builder;

			public ConnectionStringBuilder(string connectionString, uint portNumber) {
				builder = new SqlConnectionStringBuilder(connectionString);
				PortNumber = portNumber;
			}

			public string DataSource {
				get { return builder.DataSource; }
				set { builder.DataSource = value; }
			}
			public string UserID {
				get { return builder.UserID; }
				set { builder.UserID = value; }
			}
			public string Password {
				get { return builder.Password; }
				set { builder.Password = value; }
			}
			public string InitialCatalog {
				get { return builder.InitialCatalog; }
				set { builder.InitialCatalog = value; }
			}
			public uint PortNumber { get; set; }

			public string ConnectionString {
				get { return builder.ConnectionString; }
			}
		}
	}
}
