using System.Collections.Generic;

namespace CyraVel.DataAccess.Helpers.Where
{
    /// <summary>
    /// The conditions of a WHERE clause, each comparing a table's field with a parameter.
    /// </summary>
    public class WhereContainer
    {
        private readonly List<string> conditions = new List<string>();

        /// <summary>
        /// Adds "[conditional] [function](Table.Field) comparison @placeholder"; the first condition
        /// has no conditional, and None joins with AND, and IsNull/IsNotNull take no placeholder.
        /// </summary>
        public WhereContainer Add(SqlConditional conditional, string table, string field, SqlComparison comparison, string placeholder, SqlServerFunction function = SqlServerFunction.None)
        {
            var column = function == SqlServerFunction.None ? $"{table}.{field}" : $"{function.ToString().ToUpperInvariant()}({table}.{field})";
            var joiner = conditions.Count == 0 ? "" : conditional == SqlConditional.Or ? "OR " : "AND ";
            conditions.Add(joiner + column + Compare(comparison, placeholder));
            return this;
        }

        public string ForQuery()
        {
            return conditions.Count == 0 ? "" : "WHERE " + string.Join(" ", conditions);
        }

        private static string Compare(SqlComparison comparison, string placeholder)
        {
            switch (comparison)
            {
                case SqlComparison.LessThan: return $" < @{placeholder}";
                case SqlComparison.LessThanOrEqualTo: return $" <= @{placeholder}";
                case SqlComparison.GreaterThan: return $" > @{placeholder}";
                case SqlComparison.GreatherThanOrEqualTo: return $" >= @{placeholder}";
                case SqlComparison.NotEqual: return $" != @{placeholder}";
                case SqlComparison.IsNull: return " IS NULL";
                case SqlComparison.IsNotNull: return " IS NOT NULL";
                default: return $" = @{placeholder}";
            }
        }
    }
}
