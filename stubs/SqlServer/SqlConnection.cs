// Stand-in for SQL Server and its client (System.Data.SqlClient.SqlConnection). The connection
// string's Data Source names a folder and its Initial Catalog the database file in it; the work is
// handed on to SQLite through Microsoft.Data.Sqlite.
using System.Data.Common;
using System.IO;
using Microsoft.Data.Sqlite;

namespace System.Data.SqlClient
{
    /// <summary>
    /// A connection to the store database file named by the connection string.
    /// </summary>
    public sealed class SqlConnection : DbConnection
    {
        private string connectionString = string.Empty;

        static SqlConnection()
        {
            SQLitePCL.raw.SetProvider(new SQLitePCL.SQLite3Provider_e_sqlite3());
        }

        public SqlConnection()
        {
        }

        public SqlConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        /// <summary>
        /// The SQLite connection the work is handed to while this connection is open.
        /// </summary>
        internal SqliteConnection Inner { get; private set; }

        internal SqlTransaction CurrentTransaction { get; set; }

        public override string ConnectionString
        {
            get { return connectionString; }
            set { connectionString = value ?? string.Empty; }
        }

        public override string Database => new SqlConnectionStringBuilder(connectionString).InitialCatalog;

        public override string DataSource => new SqlConnectionStringBuilder(connectionString).DataSource;

        public override string ServerVersion => Inner?.ServerVersion ?? string.Empty;

        public override ConnectionState State => Inner?.State ?? ConnectionState.Closed;

        /// <summary>
        /// Opens the file Initial Catalog names in the folder Data Source names (a ",port" suffix is
        /// left out), creating an empty database when the file does not exist yet.
        /// </summary>
        public override void Open()
        {
            if (State == ConnectionState.Open)
            {
                throw new InvalidOperationException("The connection is already open.");
            }

            var builder = new SqlConnectionStringBuilder(connectionString);
            var folder = builder.DataSource.Split(',')[0].Trim();
            var path = Path.Combine(folder, builder.InitialCatalog);
            Inner = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = path, Pooling = false }.ToString());
            Inner.Open();
        }

        public override void Close()
        {
            CurrentTransaction = null;
            Inner?.Dispose();
            Inner = null;
        }

        public override void ChangeDatabase(string databaseName)
        {
            var builder = new SqlConnectionStringBuilder(connectionString) { InitialCatalog = databaseName };
            var wasOpen = State == ConnectionState.Open;
            Close();
            connectionString = builder.ConnectionString;
            if (wasOpen)
            {
                Open();
            }
        }

        public new SqlTransaction BeginTransaction()
        {
            return (SqlTransaction)BeginDbTransaction(IsolationLevel.Unspecified);
        }

        public new SqlCommand CreateCommand()
        {
            return new SqlCommand { Connection = this };
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            CurrentTransaction = new SqlTransaction(this, Inner.BeginTransaction());
            return CurrentTransaction;
        }

        protected override DbCommand CreateDbCommand()
        {
            return CreateCommand();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Close();
            }

            base.Dispose(disposing);
        }
    }
}
