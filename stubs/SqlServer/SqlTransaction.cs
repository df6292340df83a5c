// Stand-in for SQL Server's client transaction (System.Data.SqlClient.SqlTransaction), handed on
// to a SQLite transaction.
using System.Data.Common;
using Microsoft.Data.Sqlite;

namespace System.Data.SqlClient
{
    /// <summary>
    /// A transaction on an open stand-in connection; work not committed is rolled back when the
    /// transaction or its connection is disposed.
    /// </summary>
    public sealed class SqlTransaction : DbTransaction
    {
        private readonly SqlConnection connection;

        internal SqlTransaction(SqlConnection connection, SqliteTransaction inner)
        {
            this.connection = connection;
            Inner = inner;
        }

        internal SqliteTransaction Inner { get; }

        public new SqlConnection Connection => connection;

        public override IsolationLevel IsolationLevel => Inner.IsolationLevel;

        protected override DbConnection DbConnection => connection;

        public override void Commit()
        {
            Inner.Commit();
            connection.CurrentTransaction = null;
        }

        public override void Rollback()
        {
            Inner.Rollback();
            connection.CurrentTransaction = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Inner.Dispose();
                if (connection.CurrentTransaction == this)
                {
                    connection.CurrentTransaction = null;
                }
            }

            base.Dispose(disposing);
        }
    }
}
