// Stand-in for SQL Server's client connection string builder
// (System.Data.SqlClient.SqlConnectionStringBuilder).
using System.Data.Common;
using System.Globalization;

namespace System.Data.SqlClient
{
    /// <summary>
    /// Reads and writes the connection string keys the plug-in uses. A port stands, as SQL Server
    /// keeps it, after a comma in the Data Source.
    /// </summary>
    public sealed class SqlConnectionStringBuilder : DbConnectionStringBuilder
    {
        public SqlConnectionStringBuilder()
        {
        }

        public SqlConnectionStringBuilder(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string DataSource
        {
            get { return Read("Data Source"); }
            set { this["Data Source"] = value; }
        }

        public string InitialCatalog
        {
            get { return Read("Initial Catalog"); }
            set { this["Initial Catalog"] = value; }
        }

        public string UserID
        {
            get { return Read("User ID"); }
            set { this["User ID"] = value; }
        }

        public string Password
        {
            get { return Read("Password"); }
            set { this["Password"] = value; }
        }

        private string Read(string keyword)
        {
            object value;
            return TryGetValue(keyword, out value) ? Convert.ToString(value, CultureInfo.InvariantCulture) : string.Empty;
        }
    }
}
