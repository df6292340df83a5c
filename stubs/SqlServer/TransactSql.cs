// Part of the SQL Server stand-in: turns the T-SQL the plug-in and its scripts send into SQLite's
// dialect, where SQLite lacks it.
using System.Text.RegularExpressions;

namespace System.Data.SqlClient
{
    /// <summary>
    /// Translates GO batch ends, TOP n, isnull, SCOPE_IDENTITY, IDENTITY columns, (max) lengths, case-insensitive
    /// text columns, the syscolumns column query and parameterless stored procedures (kept as
    /// views).
    /// </summary>
    internal static class TransactSql
    {
        private const RegexOptions Options = RegexOptions.IgnoreCase | RegexOptions.CultureInvariant;

        public static string Translate(string text, CommandType commandType)
        {
            if (commandType == CommandType.StoredProcedure)
            {
                return "SELECT * FROM [" + text.Trim().Trim('[', ']') + "]";
            }

            var syscolumns = Regex.Match(text, @"\bsyscolumns\b.*\bobject_id\s*\(\s*'(\w+)'\s*\)", Options | RegexOptions.Singleline);
            if (syscolumns.Success)
            {
                return "SELECT name FROM pragma_table_info('" + syscolumns.Groups[1].Value + "') ORDER BY cid";
            }

            var top = Regex.Match(text, @"^\s*SELECT\s+TOP\s+(\d+)\s+", Options);
            if (top.Success)
            {
                text = "SELECT " + text.Substring(top.Length).TrimEnd().TrimEnd(';') + " LIMIT " + top.Groups[1].Value;
            }

            text = Regex.Replace(text, @"^\s*GO\s*$", ";", Options | RegexOptions.Multiline);
            text = Regex.Replace(text, @"\bisnull\s*\(", "ifnull(", Options);
            text = Regex.Replace(text, @"\bSCOPE_IDENTITY\s*\(\s*\)", "last_insert_rowid()", Options);
            text = Regex.Replace(text, @"@(\w+)", match => "@" + match.Groups[1].Value.ToLowerInvariant());

            if (Regex.IsMatch(text, @"\bCREATE\s+(TABLE|PROC|PROCEDURE)\b", Options))
            {
                text = Regex.Replace(text, @"\bCREATE\s+PROC(EDURE)?\s+", "CREATE VIEW ", Options);
                text = Regex.Replace(text, @"\b(big)?int\s+IDENTITY\s*\(\s*\d+\s*,\s*\d+\s*\)(\s+NOT\s+NULL)?(\s+PRIMARY\s+KEY)?", "INTEGER PRIMARY KEY AUTOINCREMENT", Options);
                text = Regex.Replace(text, @"\(\s*max\s*\)", string.Empty, Options);
                text = Regex.Replace(text, @"\b(n?varchar|n?char|n?text|uniqueidentifier)\b(\s*\(\s*\d+\s*\))?", "$0 COLLATE NOCASE", Options);
            }

            return text;
        }
    }
}
