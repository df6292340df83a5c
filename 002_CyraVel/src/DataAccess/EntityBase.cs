using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace CyraVel.DataAccess
{
    /// <summary>
    /// The data access operations an entity can map to a stored procedure.
    /// </summary>
    public enum DataAccessMethod
    {
        Save
    }

    /// <summary>
    /// Base of the entities of one table. An entity is filled from a row by FillFromRecord and
    /// saved from the column values FillRecord gives: inserted while RecordId is unset (null or 0),
    /// updated by its id field otherwise.
    /// </summary>
    public abstract class EntityBase<T> where T : EntityBase<T>
    {
        protected EntityBase()
        {
        }

        protected EntityBase(IDataRecord record)
        {
            FillFromRecord(record);
        }

        /// <summary>
        /// The property values of the entities that keep them by name.
        /// </summary>
        public Dictionary<string, object> RecordData { get; } = new Dictionary<string, object>();

        public abstract object RecordId { get; set; }

        public abstract string IdFieldName { get; }

        /// <summary>
        /// Stored procedures that replace the generated SQL of an operation.
        /// </summary>
        protected Dictionary<DataAccessMethod, string> ProcedureNames { get; } = new Dictionary<DataAccessMethod, string>();

        protected DatabaseTable Table => DatabaseTable.ForEntity(typeof(T));

        protected abstract void FillFromRecord(IDataRecord record);

        /// <summary>
        /// Puts the value of each column to save into the record, keyed by column name.
        /// </summary>
        protected abstract void FillRecord(Dictionary<string, object> record);

        public void Load(IDataRecord record, DatabaseTable table)
        {
            FillFromRecord(record);
        }

        public virtual void Save()
        {
            using (var connection = CreateConnection())
            {
                if (IsNew)
                {
                    PerformInsert(connection);
                }
                else
                {
                    PerformUpdate(connection);
                }
            }
        }

        public void Save(SqlTransaction transaction)
        {
            if (IsNew)
            {
                PerformInsert(transaction.Connection, transaction);
            }
            else
            {
                PerformUpdate(transaction.Connection, transaction);
            }
        }

        public void Delete(SqlTransaction transaction)
        {
            using (var command = new SqlCommand($"DELETE FROM {Table.TableName} WHERE {IdFieldName} = @RecordId", transaction.Connection, transaction))
            {
                command.Parameters.Add(new SqlParameter("@RecordId", RecordId));
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Builds an entity of this type from a row, through its record constructor.
        /// </summary>
        internal static T FromRecord(IDataRecord record)
        {
            return (T)Activator.CreateInstance(typeof(T), record);
        }

        /// <summary>
        /// A new connection to the store database, already open.
        /// </summary>
        protected static SqlConnection CreateConnection()
        {
            return Repository.OpenConnection();
        }

        protected static SqlParameter CreateParameter(string name, SqlDbType type, object value)
        {
            return new SqlParameter("@" + name.TrimStart('@'), type) { Value = value ?? DBNull.Value };
        }

        /// <summary>
        /// Runs the Save stored procedure with the record's columns as parameters.
        /// </summary>
        protected void ExecuteSave(SqlConnection connection)
        {
            using (var command = CreateCommand(ProcedureNames[DataAccessMethod.Save], connection, null, Record()))
            {
                command.CommandType = CommandType.StoredProcedure;
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Inserts the record's columns and takes the new row's id as RecordId.
        /// </summary>
        protected void PerformInsert(SqlConnection connection, SqlTransaction transaction = null)
        {
            var record = Record();
            var sql = $"INSERT INTO {Table.TableName} ({string.Join(", ", record.Keys)}) VALUES ({string.Join(", ", record.Keys.Select(key => "@" + key))}); SELECT SCOPE_IDENTITY();";
            using (var command = CreateCommand(sql, connection, transaction, record))
            {
                RecordId = Convert.ToInt32(command.ExecuteScalar());
            }
        }

        /// <summary>
        /// Updates the record's columns of the row whose id field holds RecordId.
        /// </summary>
        protected void PerformUpdate(SqlConnection connection, SqlTransaction transaction = null)
        {
            var record = Record();
            var sql = $"UPDATE {Table.TableName} SET {string.Join(", ", record.Keys.Select(key => key + " = @" + key))} WHERE {IdFieldName} = @RecordId";
            using (var command = CreateCommand(sql, connection, transaction, record))
            {
                command.Parameters.Add(new SqlParameter("@RecordId", RecordId));
                command.ExecuteNonQuery();
            }
        }

        private bool IsNew => RecordId == null || Equals(RecordId, 0);

        private Dictionary<string, object> Record()
        {
            var record = new Dictionary<string, object>();
            FillRecord(record);
            return record;
        }

        private static SqlCommand CreateCommand(string sql, SqlConnection connection, SqlTransaction transaction, Dictionary<string, object> record)
        {
            var command = new SqlCommand(sql, connection, transaction);
            foreach (var column in record)
            {
                command.Parameters.Add(new SqlParameter("@" + column.Key, column.Value ?? DBNull.Value));
            }

            return command;
        }

        /// <summary>
        /// The value of the named column as T: the default of T when the record has no such column
        /// or holds NULL there.
        /// </summary>
        protected static TValue Field<TValue>(IDataRecord record, string name)
        {
            var ordinal = Enumerable.Range(0, record.FieldCount).Where(i => string.Equals(record.GetName(i), name, StringComparison.OrdinalIgnoreCase)).DefaultIfEmpty(-1).First();
            if (ordinal < 0 || record.IsDBNull(ordinal))
            {
                return default(TValue);
            }

            var value = record.GetValue(ordinal);
            var type = Nullable.GetUnderlyingType(typeof(TValue)) ?? typeof(TValue);
            if (type.IsEnum)
            {
                return (TValue)Enum.ToObject(type, Convert.ToInt64(value));
            }

            if (type == typeof(Guid))
            {
                return (TValue)(object)(value is Guid ? (Guid)value : Guid.Parse(Convert.ToString(value)));
            }

            return (TValue)(type.IsInstanceOfType(value) ? value : Convert.ChangeType(value, type));
        }
    }
}
