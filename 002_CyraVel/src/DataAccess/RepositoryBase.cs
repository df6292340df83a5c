/*
 * Builds SQL text for one primary table, runs it, and turns each result row into a model through
 * CreateNew and Load. BuildQuery assembles each SELECT from optional join, where and order-by
 * containers plus a TOP count. The many AllWhere, FirstOrDefaultWhere, CountWhere and ExistsWhere
 * overloads differ only in which of those parts they pass. Each query opens its own connection
 * through ConnectToDatabase, which tries the configured servers in turn, and the caller's
 * setArgsAction fills the command's parameters.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using CyraVel.Configuration.Logging;
using CyraVel.DataAccess.Helpers.Join;
using CyraVel.DataAccess.Helpers.OrderBy;
using CyraVel.DataAccess.Helpers.Where;

namespace CyraVel.DataAccess
{
    /// <summary>
    /// Subclasses pass the table to the constructor and supply the model factory through CreateNew;
    /// every row read by this class becomes a TModel built that way.
    /// </summary>
    public abstract class RepositoryBase<TModel> : IRepositoryBase<TModel> where TModel : EntityBase<TModel>
    {
        /// <summary>
        /// Set once by the constructor; every query uses its TableName, and DefaultProjection reads
        /// its DatabaseFields.
        /// </summary>
        private DatabaseTable _primaryTable;
        private bool hasWhereBeenAdded;
        /// <summary>
        /// Holds the projection chosen by the most recent BuildQuery call on this instance.
        /// </summary>
        private string projectionString;
        private bool hasJoinBeenAdded;
        private string fromString;

        /// <summary>
        /// Creates a new instance of the TModel Entity.
        /// </summary>
        /// <returns></returns>
        protected abstract TModel CreateNew();

        public DatabaseTable PrimaryTable => _primaryTable;

        /// <summary>
        /// The number of rows in the primary table.
        /// </summary>
        public virtual int Count()
        {
            // For a table named Users this runs "SELECT COUNT(*) FROM Users", and CountAll reads
            // the first column of the first row as an Int32.
            return CountAll($"SELECT {CountProjection} FROM {PrimaryTable.TableName}", null);
        }

        /// <summary>
        /// The stored row whose id field holds the given model's RecordId, or null when there is
        /// none.
        /// </summary>
        public virtual TModel Get(TModel toGet)
        {
            // The placeholder joins the table name and the id field name with no separator, so
            // table Users and field Id give @UsersId, which is the name of the SqlParameter added
            // below.
            var placeholder = BuildPlaceholderName(toGet.IdFieldName);
            return SelectFirstOrDefault($"SELECT {DefaultProjection} FROM {PrimaryTable.TableName} WHERE {PrimaryTable.TableName}.{toGet.IdFieldName} = @{placeholder}",
                                        parameters => parameters.Add(new SqlParameter(placeholder, toGet.RecordId)));
        }

        /// <summary>
        /// Null joins make BuildQuery produce the default projection from the primary table with no
        /// WHERE or ORDER BY. The result is lazy, so no connection opens until enumeration starts.
        /// </summary>
        public virtual IEnumerable<TModel> All()
        {
            return AllWhere((JoinContainer[])null);
        }

        public virtual bool Exists(TModel exists)
        {
            // Runs the full Get query and only checks whether a row came back.
            return Get(exists) != null;
        }

        public void SaveMany(IEnumerable<TModel> allToSave)
        {
            // Every model is saved on one connection within one transaction. Commit runs only
            // after each Save has returned, so an exception from any Save leaves the commit
            // unreached before ConnectAndRun disposes the connection.
            ConnectAndRun(connection =>
            {
                var transaction = connection.BeginTransaction();
                foreach (var model in allToSave)
                {
                    model.Save(transaction);
                }

                transaction.Commit();
            });
        }


        /// <summary>
        /// Same pattern as SaveMany: one transaction for all deletes, committed only after the last
        /// Delete returns.
        /// </summary>
        public void DeleteMany(IEnumerable<TModel> allToDelete)
        {
            ConnectAndRun(connection =>
            {
                var transaction = connection.BeginTransaction();
                foreach (var model in allToDelete)
                {
                    model.Delete(transaction);
                }

                transaction.Commit();
            });
        }

        /// <summary>
        /// Applies the update to every stored row that matches the predicate and saves them
        /// together.
        /// </summary>
        public void UpdateEntity(Func<TModel, bool> predicate, Action<TModel> update)
        {
            // The predicate runs in memory on every stored row. ToList finishes the lazy read,
            // which also closes its connection, before any update or save starts, and it gives one
            // list that both ForEach and SaveMany walk.
            var matches = All().Where(predicate).ToList();
            matches.ForEach(update);
            SaveMany(matches);
        }

        /// <summary>
        /// The connection is disposed when the action returns or throws, so the action must not
        /// keep it for later use.
        /// </summary>
        public void ConnectAndRun(Action<SqlConnection> action)
        {
            using (var connection = ConnectToDatabase())
            {
                action(connection);
            }
        }

        /// <summary>
        /// The same pattern for work that returns a model; SelectFirstOrDefault relies on this
        /// overload.
        /// </summary>
        public TModel ConnectAndRun(Func<SqlConnection, TModel> func)
        {
            using (var connection = ConnectToDatabase())
            {
                return func(connection);
            }
        }

        /// <summary>
        /// Returning from inside the foreach disposes the lazy enumerator, which ends SelectAll's
        /// using block and disposes its connection. No TOP is added, so the database may still
        /// produce every matching row.
        /// </summary>
        protected TModel FirstOrDefaultWhere(JoinContainer[] joins)
        {
            var enumerable = AllWhere(joins);

            foreach (var model in enumerable)
            {
                return model;
            }

            return null;
        }

        protected TModel FirstOrDefaultWhere(WhereContainer where,
                                             Action<SqlParameterCollection> setArgsAction)
        {
            var enumerable = AllWhere(@where, setArgsAction);

            foreach (var model in enumerable)
            {
                return model;
            }

            return null;
        }

        protected TModel FirstOrDefaultWhere(JoinContainer[] joins,
                                             Action<SqlParameterCollection> setArgsAction)
        {
            var enumerable = AllWhere(joins, setArgsAction);

            foreach (var model in enumerable)
            {
                return model;
            }

            return null;
        }

        protected TModel FirstOrDefaultWhere(JoinContainer[] joins,
                                             WhereContainer where,
                                             Action<SqlParameterCollection> setArgsAction)
        {
            var enumerable = AllWhere(joins, where, setArgsAction);

            foreach (var model in enumerable)
            {
                return model;
            }

            return null;
        }

        protected TModel FirstOrDefaultWhere(WhereContainer where,
                                             OrderByContainer[] orderBy,
                                             Action<SqlParameterCollection> setArgsAction)
        {
            var enumerable = AllWhere(where, orderBy, setArgsAction);

            foreach (var model in enumerable)
            {
                return model;
            }

            return null;
        }

        protected TModel FirstOrDefaultWhere(JoinContainer[] joins,
                                             WhereContainer where,
                                             OrderByContainer[] orderBy,
                                             Action<SqlParameterCollection> setArgsAction)
        {
            // A count of 0 means BuildQuery adds no TOP clause.
            var enumerable = AllWhere(joins, where, orderBy, 0, setArgsAction);

            foreach (var model in enumerable)
            {
                return model;
            }

            return null;
        }

        /// <summary>
        /// Only the first row is turned into a model and any further rows are ignored; null is
        /// returned when the query yields no rows.
        /// </summary>
        protected TModel SelectFirstOrDefault(string query,
                                              Action<SqlParameterCollection> setArgsAction)
        {
            return ConnectAndRun(connection =>
            {
                var command = new SqlCommand(query, connection);
                command.Parameters.Clear();
                setArgsAction?.Invoke(command.Parameters);

                var reader = command.ExecuteReader();
                if (!reader.Read())
                {
                    return null;
                }

                var entity = CreateNew();
                entity.Load(reader, PrimaryTable);
                reader.Close();

                return entity;
            });
        }

        protected IEnumerable<TModel> AllWhere(WhereContainer where,
                                               Action<SqlParameterCollection> setArgsAction)
        {
            // An empty projection array makes BuildQuery fall back to DefaultProjection.
            var query = BuildQuery(new string[] { }, null, @where, null, 0);
            return SelectAll(query, setArgsAction);
        }

        protected IEnumerable<TModel> AllWhere(WhereContainer where,
                                               OrderByContainer[] orderBy,
                                               Action<SqlParameterCollection> setArgsAction)
        {
            var query = BuildQuery(new string[] { }, null, @where, orderBy, 0);
            return SelectAll(query, setArgsAction);
        }

        protected IEnumerable<TModel> AllWhere(JoinContainer[] joins,
                                               WhereContainer where,
                                               Action<SqlParameterCollection> setArgsAction)
        {
            var query = BuildQuery(new string[] { }, joins, @where, null, 0);
            return SelectAll(query, setArgsAction);
        }

        protected IEnumerable<TModel> AllWhere(JoinContainer[] joins)
        {
            var query = BuildQuery(new string[] { }, joins, null, null, 0);
            return SelectAll(query, null);
        }

        protected IEnumerable<TModel> AllWhere(JoinContainer[] joins, Action<SqlParameterCollection> setArgsAction)
        {
            var query = BuildQuery(new string[] { }, joins, null, null, 0);
            return SelectAll(query, setArgsAction);
        }

        protected IEnumerable<TModel> AllWhere(JoinContainer[] joins, OrderByContainer[] orderBy, Action<SqlParameterCollection> setArgsAction)
        {
            var query = BuildQuery(new string[] { }, joins, null, orderBy, 0);
            return SelectAll(query, setArgsAction);
        }

        /// <summary>
        /// A nonzero count adds a TOP clause, so count 5 gives "SELECT TOP 5 ..." and 0 leaves the
        /// row count unlimited.
        /// </summary>
        protected IEnumerable<TModel> AllWhere(JoinContainer[] joins, WhereContainer where, OrderByContainer[] orderBy, int count, Action<SqlParameterCollection> setArgsAction)
        {
            var query = BuildQuery(new string[] { }, joins, where, orderBy, count);
            return SelectAll(query, setArgsAction);
        }

        /// <summary>
        /// This is an iterator. The connection opens and the query runs on the first MoveNext, the
        /// connection stays open until enumeration ends or the enumerator is disposed, and each new
        /// enumeration runs the query again. Every row gets a fresh model from CreateNew.
        /// </summary>
        protected IEnumerable<TModel> SelectAll(string query,
                                                Action<SqlParameterCollection> setArgsAction)
        {
            using (var connection = ConnectToDatabase())
            {                
                var command = new SqlCommand(query, connection);
                command.Parameters.Clear();
                
                setArgsAction?.Invoke(command.Parameters);

                var reader = command.ExecuteReader();
                while (reader.Read())
                {
                    var model = CreateNew();
                    model.Load(reader, PrimaryTable);

                    yield return model;
                }

                reader.Close();
            }
        }


        /// <summary>
        /// COUNT(*) replaces the default projection, so the query returns one row whose first
        /// column is read as an Int32.
        /// </summary>
        protected int CountWhere(WhereContainer where,
                                 Action<SqlParameterCollection> setArgsAction)
        {
            using (var connection = ConnectToDatabase())
            {
                var query = BuildQuery(new string[] { CountProjection }, null, where, null, 0);
                var command = new SqlCommand(query, connection);
                command.Parameters.Clear();

                setArgsAction?.Invoke(command.Parameters);

                var reader = command.ExecuteReader();
                reader.Read();

                var toReturn = reader.GetInt32(0);
                reader.Close();
                return toReturn;
            }
        }


        protected int CountAll(string query, Action<SqlParameterCollection> setArgsAction)
        {
            using (var connection = ConnectToDatabase())
            {
                var command = new SqlCommand(query, connection);
                command.Parameters.Clear();

                setArgsAction?.Invoke(command.Parameters);

                var reader = command.ExecuteReader();
                reader.Read();

                var toReturn = reader.GetInt32(0);
                reader.Close();
                return toReturn;
            }
        }

        /// <summary>
        /// Selects the full default projection for the matching rows; HasRows reports whether at
        /// least one row came back.
        /// </summary>
        protected bool ExistsWhere(WhereContainer where,
                                   Action<SqlParameterCollection> setArgsAction)
        {
            using (var connection = ConnectToDatabase())
            {
                var query = BuildQuery(new string[] { }, null, where, null, 0);
                var command = new SqlCommand(query, connection);
                command.Parameters.Clear();

                setArgsAction?.Invoke(command.Parameters);

                var reader = command.ExecuteReader();
                reader.Read();

                var toReturn = reader.HasRows;
                reader.Close();
                return toReturn;
            }
        }

        protected bool ExistsWhere(JoinContainer[] joins,
                                   WhereContainer where,
                                   Action<SqlParameterCollection> setArgsAction)
        {
            using (var connection = ConnectToDatabase())
            {
                var query = BuildQuery(new string[] { }, joins, where, null, 0);
                var command = new SqlCommand(query, connection);
                command.Parameters.Clear();

                setArgsAction?.Invoke(command.Parameters);

                var reader = command.ExecuteReader();
                reader.Read();

                var toReturn = reader.HasRows;
                reader.Close();
                return toReturn;
            }
        }

        /// <summary>
        /// Takes a complete query from the caller; the result only depends on whether that query
        /// returns any row.
        /// </summary>
        protected bool Exists(string query, Action<SqlParameterCollection> setArgsAction)
        {
            using (var connection = ConnectToDatabase())
            {
                var command = new SqlCommand(query, connection);
                command.Parameters.Clear();

                setArgsAction?.Invoke(command.Parameters);

                var reader = command.ExecuteReader();
                reader.Read();

                var toReturn = reader.HasRows;
                reader.Close();
                return toReturn;
            }
        }

        /// <summary>
        /// With a null where, BuildWhereClause returns an empty string, so the command becomes
        /// "DELETE FROM &lt;table&gt;" with no condition and applies to every row.
        /// </summary>
        protected void DeleteWhere(WhereContainer where, Action<SqlParameterCollection> setArgsAction)
        {
            var deleteCommand = $"DELETE FROM {PrimaryTable.TableName} {BuildWhereClause(where)}";
            Delete(deleteCommand, setArgsAction);
        }

        /// <summary>
        /// Runs as a non-query, and the affected row count is discarded.
        /// </summary>
        protected void Delete(string deleteCommand, Action<SqlParameterCollection> setArgsAction)
        {
            ConnectAndRun(connection =>
            {
                var command = new SqlCommand(deleteCommand, connection);
                command.Parameters.Clear();

                setArgsAction?.Invoke(command.Parameters);

                command.ExecuteNonQuery();
            });
        }

        /// <summary>
        /// Example with count 0, no projections, null joins and order-by, and a where container:
        /// "SELECT " + "Users.Id, Users.Name" + ' ' + " FROM Users " + where text + ' ' + null.
        /// String concatenation turns the null order-by result into an empty string.
        /// </summary>
        private string BuildQuery(string[] projections, JoinContainer[] joins, WhereContainer where, OrderByContainer[] orderBy, int count)
        {
            var toReturn = $"SELECT { (count != 0 ? $"TOP {count} " : "")}";

            projectionString = projections != null && projections.Length > 0 ? string.Join(", ", projections) : DefaultProjection;
            toReturn += projectionString + ' ' + BuildFromClause(joins, where) + BuildWhereClause(where) + BuildOrderByClause(joins, where, orderBy);

            return toReturn;
        }

        /// <summary>
        /// Each join's ForQuery text is appended in array order after the table name, and a
        /// trailing space is added. An empty join array still sets hasJoinBeenAdded.
        /// </summary>
        private string BuildFromClause(JoinContainer[] joins, WhereContainer where)
        {
            var toReturn = $" FROM {PrimaryTable.TableName} ";

            if (joins != null)
            {
                hasJoinBeenAdded = true;
                toReturn = $"{joins.Aggregate(toReturn, (s, container) => s + container.ForQuery())} ";
            }

            fromString = toReturn;
            return toReturn;
        }

        /// <summary>
        /// No WHERE keyword is added here, so the container's ForQuery text has to supply it;
        /// DeleteWhere places the same text directly after the table name.
        /// </summary>
        private string BuildWhereClause(WhereContainer where)
        {
            if (where != null)
            {
                hasWhereBeenAdded = true;
                return where.ForQuery() + ' ';
            }

            return "";
        }

        /// <summary>
        /// With containers (Users, Name, ascending) and (Users, Id, descending) the result is
        /// "ORDER BY Users.Name ASC, Users.Id DESC ". The trailing comma and space from the last
        /// item are trimmed.
        /// </summary>
        private string BuildOrderByClause(JoinContainer[] joins, WhereContainer where, OrderByContainer[] orderBy)
        {
            string toReturn = null;
            if (orderBy != null)
            {
                toReturn = $"ORDER BY {orderBy.Aggregate(toReturn, (s, orderByContainer) => s + FormatOrderBy(orderByContainer) + ", ").TrimEnd(',', ' ')} ";
            }

            return toReturn;
        }

        /// <summary>
        /// Placeholder names must match the names of the SqlParameters the caller adds. The
        /// two-argument overload lets fields of joined tables get names that differ from the
        /// primary table's.
        /// </summary>
        protected string BuildPlaceholderName(string fieldName)
        {
            return $"{PrimaryTable.TableName}{fieldName}";
        }

        protected string BuildPlaceholderName(DatabaseTable databaseTable, string fieldName)
        {
            return $"{databaseTable.TableName}{fieldName}";
        }

        private SqlConnection ConnectToDatabase()
        {
            // The loop makes one attempt per entry in AvailableServers, each on a connection to
            // that server. Any exception moves on to the next attempt.
            foreach (var ipAddress in Common.Config.AvailableServers)
            {
                try
                {
                    // SqlConnectionStringBuilder parses the existing string, so only DataSource is
                    // replaced by the current server and the other settings stay. Close then Open
                    // makes the connection use the new string.
                    var connection = Common.Config.SqlConnection;
                    connection.ConnectionString = new SqlConnectionStringBuilder(connection.ConnectionString) { DataSource = ipAddress }.ConnectionString;
                    connection.Close();
                    connection.Open();

                    return connection;
                }
                catch
                {
                    // ignored
                }
            }

            // Reached only after every configured server has failed, or when the list is empty;
            // the individual exceptions are not kept.
            throw new Exception("Unable to connect to SQL Database");
        }

        /// <summary>
        /// Fields Id and Name on table Users give "Users.Id, Users.Name". The table prefix keeps
        /// the columns unambiguous when joined tables share column names. An empty field list gives
        /// an empty string.
        /// </summary>
        protected string DefaultProjection
        {
            get
            {
                var toReturn = "";

                PrimaryTable.DatabaseFields.ForEach(field => toReturn += $"{PrimaryTable.TableName}.{field.FieldName}, ");

                return toReturn.TrimEnd(',', ' ');
            }
        }

        /// <summary>
        /// Used by Count and CountWhere in place of the default column list.
        /// </summary>
        protected string CountProjection => "COUNT(*)";

        /// <summary>
        /// A new connection to the store database, already open.
        /// </summary>
        protected static SqlConnection CreateConnection()
        {
            return Repository.OpenConnection();
        }

        protected RepositoryBase(DatabaseTable primaryTable)
        {
            _primaryTable = primaryTable;
        }

        /// <summary>
        /// Produces "Table.Field ASC" or "Table.Field DESC" from the container's IsAscending flag.
        /// </summary>
        private static string FormatOrderBy(OrderByContainer orderByContainer)
        {
            return $"{orderByContainer.Table}.{orderByContainer.Field} {(orderByContainer.IsAscending ? "ASC" : "DESC")}";
        }
    }
}
