using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using CyraVel.DataAccess;
using CyraVel.DataAccess.Helpers;
using CyraVel.DataAccess.Helpers.Where;

namespace CyraVel.Data.RMS.Criteria
{
    /// <summary>
    /// One condition of a criteria: the value its column must equal, and how it joins the
    /// conditions before it. A condition whose Equals is null is left out.
    /// </summary>
    public class CriteriaField
    {
        public CriteriaField(string fieldName)
        {
            FieldName = fieldName;
        }

        public string FieldName { get; }

        public new object Equals { get; set; }

        public SqlConditional Conditional { get; set; }
    }

    /// <summary>
    /// The conditions a repository's Get and All select rows by, each "Table.Field = @value".
    /// The conditions of a ConditionalJoin are added with AND.
    /// </summary>
    public abstract class CriteriaBase
    {
        protected abstract IEnumerable<CriteriaField> Fields();

        public WhereContainer ToWhere(DatabaseTable table)
        {
            var where = new WhereContainer();
            var conditions = Conditions().ToList();
            for (var index = 0; index < conditions.Count; index++)
            {
                where.Add(conditions[index].Conditional, table.TableName, conditions[index].FieldName, SqlComparison.Equals, Placeholder(table, conditions[index], index));
            }

            return where;
        }

        public void SetArguments(DatabaseTable table, SqlParameterCollection parameters)
        {
            var conditions = Conditions().ToList();
            for (var index = 0; index < conditions.Count; index++)
            {
                parameters.Add(new SqlParameter("@" + Placeholder(table, conditions[index], index), conditions[index].Equals));
            }
        }

        protected static CriteriaField Field(string fieldName, object equals)
        {
            return new CriteriaField(fieldName) { Equals = equals, Conditional = SqlConditional.And };
        }

        private IEnumerable<CriteriaField> Conditions()
        {
            return Fields().Where(field => field != null && field.Equals != null);
        }

        private static string Placeholder(DatabaseTable table, CriteriaField field, int index)
        {
            return $"{table.TableName}{field.FieldName}{index}";
        }
    }
}
