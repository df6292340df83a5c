/*
 * Generic SQLite repository for entities keyed by Id. Get, Insert, Update and both Delete
 * overloads go through Run, which creates the table for T when needed, runs the step on
 * Connection, then disposes Connection. QuerySingle does the same but returns a value. All,
 * Exists, Any and Count read Connection directly, without that table creation or disposal.
 */
using CyraVel.Data.Offline;
using CyraVel.Data.Offline.Models;
using SQLite;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CyraVel.Data.Offline.Repositories
{
    public abstract partial class BaseOfflineRepository<T> : BaseOfflineRepositoryInterface<T> where T : BaseEntity, new()
    {
        private string connectionString;

        public BaseOfflineRepository()
        {
        }

        /// <summary>
        /// Returns null when no row has the id; otherwise the first match.
        /// </summary>
        public T Get(int id)
        {
            T result = null;
            this.Run(delegate (SQLiteConnection connection)
            {
                IEnumerable<T> matches = from f in connection.Table<T>() where f.Id == id select f;
                // Any and then First run as two separate queries against the table.
                if (matches.Any())
                {
                    result = matches.First();
                }
            });
            return result;
        }
        public List<T> All()
        {
            return new List<T>(this.Connection.Table<T>());
        }
        public bool Exists(int id)
        {
            return this.Connection.Table<T>().Any(t => t.Id == id);
        }
        public bool Any()
        {
            return this.Connection.Table<T>().Any();
        }
        public int Count()
        {
            return this.Connection.Table<T>().Count();
        }
        /// <summary>
        /// After the insert, sqlite-net writes the assigned auto-increment key into toCreate.Id, so
        /// the returned object is the same instance, now carrying its Id.
        /// </summary>
        public T Insert(T toCreate)
        {
            T created = null;
            this.Run(delegate (SQLiteConnection connection)
            {
                this.Connection.Insert(toCreate);
                created = toCreate;
            });
            return created;
        }
        public void Update(T toUpdate)
        {
            this.Run(delegate (SQLiteConnection connection)
            {
                this.Connection.Update(toUpdate);
            });
        }
        /// <summary>
        /// Checks for the row first, so deleting a missing id does nothing.
        /// </summary>
        public void Delete(int id)
        {
            this.Run(delegate (SQLiteConnection connection)
            {
                if (connection.Table<T>().Any(t => t.Id == id))
                {
                    connection.Delete<T>(id);
                }
            });
        }
        /// <summary>
        /// Deletes the row whose primary key equals toDelete.Id.
        /// </summary>
        public void Delete(T toDelete)
        {
            this.Run(delegate (SQLiteConnection connection)
            {
                connection.Delete(toDelete);
            });
        }
        /// <summary>
        /// Disposes Connection in finally whether or not CreateTable or the action throws, so the
        /// action must not keep the connection past the call.
        /// </summary>
        protected void Run(Action<SQLiteConnection> action)
        {
            try
            {
                this.CreateTable();
                action(this.Connection);
            }
            finally
            {
                if (this.Connection != null)
                {
                    this.Connection.Dispose();
                }
            }
        }
        protected T QuerySingle(Func<SQLiteConnection, T> queryFunction)
        {
            T result;
            try
            {
                this.CreateTable();
                result = queryFunction(this.Connection);
            }
            finally
            {
                if (this.Connection != null)
                {
                    this.Connection.Dispose();
                }
            }
            return result;
        }
        /// <summary>
        /// AutoIncPK makes the primary key auto-incrementing; the table is created only when it
        /// does not exist.
        /// </summary>
        protected void CreateTable()
        {
            this.Connection.CreateTable<T>(CreateFlags.AutoIncPK);
        }
        protected string ConnectionString
        {
            get { return this.connectionString; }
            set { this.connectionString = value; }
        }
    }
}
