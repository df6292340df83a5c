/*
 * Holds one result row as a case-insensitive map from column name to value, plus an ordered list
 * of names. The same data therefore serves dynamic member and index access as well as the
 * positional IDataRecord reads the entities use. DBNull is stored as null and turned back into
 * DBNull by GetValue, so IsDBNull and positional readers still see NULL. Repository builds one per
 * Dapper row, and QuerySingle fills one column by column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Dynamic;
using System.Linq;

namespace CyraVel.DataAccess
{
    /// <summary>
    /// One row of a query result, its columns found by name without regard to case (row["orderid"]
    /// or row.name), and readable as an <see cref="IDataRecord"/> by the entities.
    /// </summary>
    public sealed class RecordRow : DynamicObject, IDataRecord
    {
        /// <summary>
        /// Keeps insertion order for ordinal access. Each name appears once, because the indexer
        /// adds it only when values lacks it, compared without regard to case.
        /// </summary>
        private readonly List<string> names = new List<string>();
        private readonly Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public RecordRow()
        {
        }

        public RecordRow(IDictionary<string, object> row)
        {
            foreach (var column in row)
            {
                this[column.Key] = column.Value;
            }
        }

        /// <summary>
        /// Null for a column the row does not have; setting adds the column.
        /// </summary>
        public object this[string name]
        {
            get
            {
                object value;
                return values.TryGetValue(name, out value) ? value : null;
            }
            set
            {
                if (!values.ContainsKey(name))
                {
                    names.Add(name);
                }

                // Storing null for DBNull makes a missing column and a NULL column read alike
                // through the string indexer: both give null.
                values[name] = value is DBNull ? null : value;
            }
        }

        public object this[int i] => GetValue(i);

        public int FieldCount => names.Count;

        public override bool TryGetMember(GetMemberBinder binder, out object result)
        {
            result = this[binder.Name];
            // Always succeeds, so an unknown member reads as null rather than throwing.
            return true;
        }

        public override bool TrySetMember(SetMemberBinder binder, object value)
        {
            this[binder.Name] = value;
            return true;
        }

        public override bool TryGetIndex(GetIndexBinder binder, object[] indexes, out object result)
        {
            // An int index reads by position and gives DBNull for NULL. Any other index is cast to
            // string and read by name, giving null for NULL.
            result = indexes[0] is int ? GetValue((int)indexes[0]) : this[(string)indexes[0]];
            return true;
        }

        public string GetName(int i) => names[i];

        /// <summary>
        /// Returns -1 when no column matches, as List.FindIndex does.
        /// </summary>
        public int GetOrdinal(string name) => names.FindIndex(column => string.Equals(column, name, StringComparison.OrdinalIgnoreCase));

        public object GetValue(int i) => values[names[i]] ?? DBNull.Value;

        public int GetValues(object[] target)
        {
            var count = Math.Min(target.Length, FieldCount);
            for (var i = 0; i < count; i++)
            {
                target[i] = GetValue(i);
            }

            return count;
        }

        public bool IsDBNull(int i) => values[names[i]] == null;

        /// <summary>
        /// A NULL column reports string as its type, since null is replaced by an empty string
        /// before GetType.
        /// </summary>
        public Type GetFieldType(int i) => (values[names[i]] ?? string.Empty).GetType();

        public string GetDataTypeName(int i) => GetFieldType(i).Name;

        public bool GetBoolean(int i) => Convert.ToBoolean(GetValue(i));

        public byte GetByte(int i) => Convert.ToByte(GetValue(i));

        public char GetChar(int i) => Convert.ToChar(GetValue(i));

        public DateTime GetDateTime(int i) => Convert.ToDateTime(GetValue(i));

        public decimal GetDecimal(int i) => Convert.ToDecimal(GetValue(i));

        public double GetDouble(int i) => Convert.ToDouble(GetValue(i));

        public float GetFloat(int i) => Convert.ToSingle(GetValue(i));

        public Guid GetGuid(int i) => GetValue(i) is Guid ? (Guid)GetValue(i) : Guid.Parse(GetString(i));

        public short GetInt16(int i) => Convert.ToInt16(GetValue(i));

        public int GetInt32(int i) => Convert.ToInt32(GetValue(i));

        public long GetInt64(int i) => Convert.ToInt64(GetValue(i));

        public string GetString(int i) => Convert.ToString(GetValue(i));

        public IDataReader GetData(int i) => throw new NotSupportedException();

        public long GetBytes(int i, long fieldOffset, byte[] buffer, int bufferOffset, int length)
        {
            var bytes = (byte[])GetValue(i);
            // With a null buffer only the full length is returned. Otherwise at most length items
            // are copied from fieldOffset; for example, 10 bytes with offset 4 and length 8 copies
            // 6.
            var count = buffer == null ? bytes.Length : (int)Math.Min(length, bytes.Length - fieldOffset);
            if (buffer != null)
            {
                Array.Copy(bytes, fieldOffset, buffer, bufferOffset, count);
            }

            return count;
        }

        public long GetChars(int i, long fieldOffset, char[] buffer, int bufferOffset, int length)
        {
            // Reads the value as text first, so a numeric column yields the characters of its
            // string form.
            var chars = GetString(i).ToCharArray();
            var count = buffer == null ? chars.Length : (int)Math.Min(length, chars.Length - fieldOffset);
            if (buffer != null)
            {
                Array.Copy(chars, fieldOffset, buffer, bufferOffset, count);
            }

            return count;
        }
    }
}
