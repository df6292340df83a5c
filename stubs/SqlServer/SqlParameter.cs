// Stand-in for SQL Server's client parameters (System.Data.SqlClient.SqlParameter and
// SqlParameterCollection).
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;

namespace System.Data.SqlClient
{
    /// <summary>
    /// A named value sent with a command.
    /// </summary>
    public sealed class SqlParameter : DbParameter
    {
        private string parameterName = string.Empty;

        public SqlParameter()
        {
        }

        public SqlParameter(string parameterName, SqlDbType dbType)
        {
            ParameterName = parameterName;
            SqlDbType = dbType;
        }

        public SqlParameter(string parameterName, object value)
        {
            ParameterName = parameterName;
            Value = value;
        }

        /// <summary>
        /// SqlDbType and DbType are stored apart and neither is inferred from Value, whereas
        /// SqlClient keeps the two in step and infers them from the value.
        /// </summary>
        public SqlDbType SqlDbType { get; set; }

        public override DbType DbType { get; set; }

        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;

        public override bool IsNullable { get; set; }

        public override string ParameterName
        {
            get { return parameterName; }
            set { parameterName = value ?? string.Empty; }
        }

        public override int Size { get; set; }

        public override string SourceColumn { get; set; } = string.Empty;

        public override bool SourceColumnNullMapping { get; set; }

        public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;

        public override object Value { get; set; }

        public override void ResetDbType()
        {
            DbType = DbType.String;
        }
    }

    /// <summary>
    /// The parameters of one command, found by name without regard to case or a leading @.
    /// </summary>
    public sealed class SqlParameterCollection : DbParameterCollection
    {
        private readonly List<SqlParameter> parameters = new List<SqlParameter>();

        public override int Count => parameters.Count;

        public override object SyncRoot => ((ICollection)parameters).SyncRoot;

        public SqlParameter Add(SqlParameter parameter)
        {
            parameters.Add(parameter);
            return parameter;
        }

        public SqlParameter AddWithValue(string parameterName, object value)
        {
            return Add(new SqlParameter(parameterName, value));
        }

        public override int Add(object value)
        {
            Add((SqlParameter)value);
            return parameters.Count - 1;
        }

        public override void AddRange(Array values)
        {
            foreach (var value in values)
            {
                Add(value);
            }
        }

        public override void Clear()
        {
            parameters.Clear();
        }

        public override bool Contains(object value) => parameters.Contains(value as SqlParameter);

        public override bool Contains(string value) => IndexOf(value) >= 0;

        public override void CopyTo(Array array, int index) => ((ICollection)parameters).CopyTo(array, index);

        public override IEnumerator GetEnumerator() => parameters.GetEnumerator();

        public override int IndexOf(object value) => parameters.IndexOf(value as SqlParameter);

        public override int IndexOf(string parameterName)
        {
            var name = NameOf(parameterName);
            return parameters.FindIndex(parameter => NameOf(parameter.ParameterName) == name);
        }

        public override void Insert(int index, object value) => parameters.Insert(index, (SqlParameter)value);

        public override void Remove(object value) => parameters.Remove(value as SqlParameter);

        public override void RemoveAt(int index) => parameters.RemoveAt(index);

        public override void RemoveAt(string parameterName) => RemoveAt(IndexOf(parameterName));

        protected override DbParameter GetParameter(int index) => parameters[index];

        /// <summary>
        /// A name not in the collection makes IndexOf give -1, so the list throws
        /// ArgumentOutOfRangeException, where SqlClient throws IndexOutOfRangeException. RemoveAt
        /// and SetParameter by name do the same.
        /// </summary>
        protected override DbParameter GetParameter(string parameterName) => parameters[IndexOf(parameterName)];

        protected override void SetParameter(int index, DbParameter value) => parameters[index] = (SqlParameter)value;

        protected override void SetParameter(string parameterName, DbParameter value) => parameters[IndexOf(parameterName)] = (SqlParameter)value;

        internal IEnumerable<SqlParameter> All => parameters.ToList();

        /// <summary>
        /// The name as the stand-in binds it: lower case, without the leading @.
        /// </summary>
        internal static string NameOf(string parameterName)
        {
            return (parameterName ?? string.Empty).TrimStart('@').ToLowerInvariant();
        }
    }
}
