using System.Collections.Generic;
using System.Data.SqlClient;

namespace CyraVel.DataAccess.Common
{
    /// <summary>
    /// Where the repositories find the store database.
    /// </summary>
    public static class Config
    {
        /// <summary>
        /// The store database's connection string; the one place the data layer reads it from.
        /// </summary>
        public static string ConnectionString { get; set; }

        /// <summary>
        /// The servers to try in turn; the configured store server is the only one.
        /// </summary>
        public static IEnumerable<string> AvailableServers
        {
            get { return new[] { new SqlConnectionStringBuilder(ConnectionString).DataSource }; }
        }

        /// <summary>
        /// A new, closed connection on each call, since every caller disposes the one it gets.
        /// </summary>
        public static SqlConnection SqlConnection
        {
            get { return new SqlConnection(ConnectionString); }
        }
    }
}
