using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using Dapper;

namespace CyraVel.DataAccess
{
    /// <summary>
    /// Runs SQL on the store database through Dapper. Each call without a connection opens its own
    /// and closes it again; rows come back as <see cref="RecordRow"/>s, read by name without regard
    /// to case.
    /// </summary>
    public static class Repository
    {
        /// <summary>
        /// A new connection to the store database, already open.
        /// </summary>
        public static SqlConnection OpenConnection()
        {
            var connection = Common.Config.SqlConnection;
            connection.Open();
            return connection;
        }

        public static IEnumerable<dynamic> Query(string sql, object param = null)
        {
            using (var connection = OpenConnection())
            {
                return Query(connection, sql, param);
            }
        }

        public static IEnumerable<dynamic> Query(SqlConnection connection, string sql, object param)
        {
            return connection.Query(sql, param).Select(row => (dynamic)new RecordRow((IDictionary<string, object>)row)).ToList();
        }

        /// <summary>
        /// Entities are built from each row through their record constructor.
        /// </summary>
        public static IEnumerable<T> Query<T>(string sql, object param = null) where T : EntityBase<T>
        {
            return Query(sql, param).Select(row => EntityBase<T>.FromRecord((RecordRow)row)).ToList();
        }

        /// <summary>
        /// The first row; when no row comes back (as for a WHERE 1 = 0 template), a blank row with
        /// the result's columns, all NULL. Either way the values of <paramref name="defaults"/> are
        /// laid over it.
        /// </summary>
        public static dynamic QuerySingle(string sql, object defaults = null)
        {
            using (var connection = OpenConnection())
            using (var command = new SqlCommand(sql, connection))
            using (var reader = command.ExecuteReader())
            {
                var row = new RecordRow();
                var found = reader.Read();
                for (var ordinal = 0; ordinal < reader.FieldCount; ordinal++)
                {
                    row[reader.GetName(ordinal)] = found ? reader.GetValue(ordinal) : null;
                }

                if (defaults != null)
                {
                    foreach (var property in defaults.GetType().GetProperties())
                    {
                        row[property.Name] = property.GetValue(defaults);
                    }
                }

                return row;
            }
        }

        public static T ExecuteScalar<T>(string sql, object param = null)
        {
            using (var connection = OpenConnection())
            {
                return connection.ExecuteScalar<T>(sql, param);
            }
        }

        public static int Execute(SqlConnection connection, string sql, object param)
        {
            return connection.Execute(sql, param);
        }
    }
}
