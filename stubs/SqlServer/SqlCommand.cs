// Stand-in for SQL Server's client command (System.Data.SqlClient.SqlCommand): the T-SQL text is
// translated where SQLite lacks it, then run on the connection's SQLite database.
using System.Data.Common;
using Microsoft.Data.Sqlite;

namespace System.Data.SqlClient
{
    /// <summary>
    /// A T-SQL statement or stored procedure to run on a stand-in connection.
    /// </summary>
    public sealed class SqlCommand : DbCommand
    {
        private readonly SqlParameterCollection parameters = new SqlParameterCollection();

        public SqlCommand()
        {
        }

        public SqlCommand(string commandText)
        {
            CommandText = commandText;
        }

        public SqlCommand(string commandText, SqlConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
        }

        public SqlCommand(string commandText, SqlConnection connection, SqlTransaction transaction)
            : this(commandText, connection)
        {
            Transaction = transaction;
        }

        public override string CommandText { get; set; } = string.Empty;

        public override int CommandTimeout { get; set; } = 30;

        public override CommandType CommandType { get; set; } = CommandType.Text;

        public new SqlConnection Connection { get; set; }

        public new SqlParameterCollection Parameters => parameters;

        public new SqlTransaction Transaction { get; set; }

        public override bool DesignTimeVisible { get; set; }

        public override UpdateRowSource UpdatedRowSource { get; set; }

        protected override DbConnection DbConnection
        {
            get { return Connection; }
            set { Connection = (SqlConnection)value; }
        }

        protected override DbParameterCollection DbParameterCollection => parameters;

        protected override DbTransaction DbTransaction
        {
            get { return Transaction; }
            set { Transaction = (SqlTransaction)value; }
        }

        /// <summary>
        /// Cancel and Prepare do nothing in this stub, unlike SqlClient, where Cancel asks the
        /// server to stop the running command and Prepare readies the statement on the server.
        /// </summary>
        public override void Cancel()
        {
        }

        public override int ExecuteNonQuery()
        {
            using (var command = CreateInnerCommand())
            {
                return command.ExecuteNonQuery();
            }
        }

        public override object ExecuteScalar()
        {
            using (var reader = ExecuteReader())
            {
                return reader.Read() ? reader.GetValue(0) : null;
            }
        }

        public new SqlDataReader ExecuteReader()
        {
            return ExecuteReader(CommandBehavior.Default);
        }

        public new SqlDataReader ExecuteReader(CommandBehavior behavior)
        {
            var command = CreateInnerCommand();
            return new SqlDataReader(command.ExecuteReader(), command, (behavior & CommandBehavior.CloseConnection) != 0 ? Connection : null);
        }

        public override void Prepare()
        {
        }

        protected override DbParameter CreateDbParameter()
        {
            return new SqlParameter();
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return ExecuteReader(behavior);
        }

        private SqliteCommand CreateInnerCommand()
        {
            if (Connection == null || Connection.State != ConnectionState.Open)
            {
                throw new InvalidOperationException("The command needs an open connection.");
            }

            var command = Connection.Inner.CreateCommand();
            command.CommandText = TransactSql.Translate(CommandText, CommandType);
            command.CommandTimeout = CommandTimeout;
            // With no Transaction set, the command joins the connection's open transaction.
            // SqlClient instead throws InvalidOperationException when a command without its
            // transaction runs on a connection that has one.
            command.Transaction = (Transaction ?? Connection.CurrentTransaction)?.Inner;
            // Only the name and value are bound and Direction is ignored, so output and
            // return-value parameters are never filled in as SqlClient fills them.
            foreach (var parameter in parameters.All)
            {
                command.Parameters.AddWithValue("@" + SqlParameterCollection.NameOf(parameter.ParameterName), ToSqlite(parameter.Value));
            }

            return command;
        }

        /// <summary>
        /// SQLite has no uniqueidentifier type: a Guid is stored as its text, as SQL Server shows
        /// it when converting to a string.
        /// </summary>
        private static object ToSqlite(object value)
        {
            if (value == null)
            {
                return DBNull.Value;
            }

            if (value is Guid)
            {
                return ((Guid)value).ToString("D").ToUpperInvariant();
            }

            if (value is char)
            {
                return value.ToString();
            }

            return value;
        }
    }
}
