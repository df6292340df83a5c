using SQLite;

namespace CyraVel.Data.Offline.Repositories
{
    public abstract partial class BaseOfflineRepository<T>
    {
        private SQLiteConnection connection;

        /// <summary>
        /// The connection to the SQLite file ConnectionString names. Run disposes it after each
        /// call, so a disposed connection is replaced by a new one on the next use.
        /// </summary>
        protected SQLiteConnection Connection
        {
            get
            {
                if (connection == null || connection.Handle == null)
                {
                    connection = new SQLiteConnection(ConnectionString);
                }

                return connection;
            }
        }
    }
}
