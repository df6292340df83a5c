// Stand-in for SQL Server's client data reader (System.Data.SqlClient.SqlDataReader). SQLite keeps
// few storage types, so each value is handed back as the type its column is declared with, as SQL
// Server would (int, bit, decimal, datetime, uniqueidentifier, ...).
using System.Collections;
using System.Data.Common;
using Microsoft.Data.Sqlite;

namespace System.Data.SqlClient
{
    /// <summary>
    /// Reads the rows of a command's result.
    /// </summary>
    public sealed class SqlDataReader : DbDataReader
    {
        private readonly SqliteDataReader inner;
        private readonly SqliteCommand command;
        private readonly SqlConnection connectionToClose;

        internal SqlDataReader(SqliteDataReader inner, SqliteCommand command, SqlConnection connectionToClose)
        {
            this.inner = inner;
            this.command = command;
            this.connectionToClose = connectionToClose;
        }

        public override int Depth => 0;

        public override int FieldCount => inner.FieldCount;

        public override bool HasRows => inner.HasRows;

        public override bool IsClosed => inner.IsClosed;

        public override int RecordsAffected => inner.RecordsAffected;

        public override object this[int ordinal] => GetValue(ordinal);

        public override object this[string name] => GetValue(GetOrdinal(name));

        public override bool Read() => inner.Read();

        public override bool NextResult() => inner.NextResult();

        public override void Close()
        {
            if (inner.IsClosed)
            {
                return;
            }

            inner.Close();
            command.Dispose();
            connectionToClose?.Close();
        }

        public override string GetName(int ordinal) => inner.GetName(ordinal);

        public override int GetOrdinal(string name) => inner.GetOrdinal(name);

        /// <summary>
        /// The declared type without its length, for example "nvarchar" for nvarchar(50).
        /// </summary>
        public override string GetDataTypeName(int ordinal)
        {
            var declared = inner.GetDataTypeName(ordinal);
            var bracket = declared.IndexOf('(');
            return (bracket < 0 ? declared : declared.Substring(0, bracket)).Trim().ToLowerInvariant();
        }

        public override Type GetFieldType(int ordinal)
        {
            switch (GetDataTypeName(ordinal))
            {
                case "int":
                case "integer":
                    return typeof(int);
                case "bigint":
                    return typeof(long);
                case "smallint":
                    return typeof(short);
                case "tinyint":
                    return typeof(byte);
                case "bit":
                    return typeof(bool);
                case "decimal":
                case "numeric":
                case "money":
                case "smallmoney":
                    return typeof(decimal);
                case "float":
                    return typeof(double);
                case "real":
                    return typeof(float);
                case "date":
                case "datetime":
                case "datetime2":
                case "smalldatetime":
                    return typeof(DateTime);
                case "uniqueidentifier":
                    return typeof(Guid);
                case "binary":
                case "varbinary":
                case "image":
                    return typeof(byte[]);
                case "":
                    return inner.GetFieldType(ordinal);
                default:
                    return typeof(string);
            }
        }

        public override object GetValue(int ordinal)
        {
            if (inner.IsDBNull(ordinal))
            {
                return DBNull.Value;
            }

            var type = GetFieldType(ordinal);
            // An int, smallint or tinyint column gives back whatever 64-bit integer SQLite stored,
            // and the unchecked casts wrap a value out of range (300 in a tinyint column reads as
            // 44), where SQL Server refuses to store such a value.
            if (type == typeof(int)) return unchecked((int)inner.GetInt64(ordinal));
            if (type == typeof(long)) return inner.GetInt64(ordinal);
            if (type == typeof(short)) return unchecked((short)inner.GetInt64(ordinal));
            if (type == typeof(byte)) return unchecked((byte)inner.GetInt64(ordinal));
            if (type == typeof(bool)) return inner.GetInt64(ordinal) != 0;
            if (type == typeof(decimal)) return inner.GetDecimal(ordinal);
            if (type == typeof(double)) return inner.GetDouble(ordinal);
            if (type == typeof(float)) return (float)inner.GetDouble(ordinal);
            if (type == typeof(DateTime)) return inner.GetDateTime(ordinal);
            if (type == typeof(Guid)) return inner.GetGuid(ordinal);
            if (type == typeof(byte[])) return inner.GetFieldValue<byte[]>(ordinal);
            if (type == typeof(string)) return inner.GetString(ordinal);
            return inner.GetValue(ordinal);
        }

        public override int GetValues(object[] values)
        {
            var count = Math.Min(values.Length, FieldCount);
            for (var ordinal = 0; ordinal < count; ordinal++)
            {
                values[ordinal] = GetValue(ordinal);
            }

            return count;
        }

        public override bool IsDBNull(int ordinal) => inner.IsDBNull(ordinal);

        /// <summary>
        /// These getters convert whatever GetValue returns, so GetDouble on an int column gives a
        /// double. SqlClient's typed getters throw InvalidCastException for a column of another
        /// type.
        /// </summary>
        public override bool GetBoolean(int ordinal) => Convert.ToBoolean(GetValue(ordinal));

        public override byte GetByte(int ordinal) => Convert.ToByte(GetValue(ordinal));

        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) => inner.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length);

        public override char GetChar(int ordinal) => GetString(ordinal)[0];

        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) => inner.GetChars(ordinal, dataOffset, buffer, bufferOffset, length);

        public override DateTime GetDateTime(int ordinal) => Convert.ToDateTime(GetValue(ordinal));

        public override decimal GetDecimal(int ordinal) => Convert.ToDecimal(GetValue(ordinal));

        public override double GetDouble(int ordinal) => Convert.ToDouble(GetValue(ordinal));

        public override float GetFloat(int ordinal) => Convert.ToSingle(GetValue(ordinal));

        public override Guid GetGuid(int ordinal) => inner.GetGuid(ordinal);

        public override short GetInt16(int ordinal) => Convert.ToInt16(GetValue(ordinal));

        public override int GetInt32(int ordinal) => Convert.ToInt32(GetValue(ordinal));

        public override long GetInt64(int ordinal) => Convert.ToInt64(GetValue(ordinal));

        public override string GetString(int ordinal) => inner.GetString(ordinal);

        public override IEnumerator GetEnumerator() => new DbEnumerator(this);
    }
}
