// Part of the stand-in for SQL Server that hands each statement on to a local PostgreSQL: the few rewrites that the
// program's T-SQL (the library's catalog queries, DbHelper's list of databases) needs to run on PostgreSQL, whose
// schema sys (catalog.sql) provides the SQL Server catalog views and functions.
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace SqlServerStandIn
{
    /// <summary>
    /// Turns the T-SQL that the program sends into PostgreSQL, only where the two differ.
    /// </summary>
    public static class Translator
    {
        // Comments, string literals (N'..' too), quoted and [bracketed] names, and the type of a CAST (AS type).
        private static readonly Regex Token = new Regex(
            @"--[^\n]*|/\*.*?\*/|((?<!\w)N)?('(?:[^']|'')*')|""[^""]*""|\[([^\]]*)\]" +
            @"|\bAS\s+(nvarchar|varchar|nchar|sysname|bit|tinyint|datetime)\b(\s*\(\s*max\s*\))?",
            RegexOptions.IgnoreCase | RegexOptions.Singleline);

        private static readonly Regex Alias = new Regex(@"\bAS\s+(?:\[([^\]]+)\]|""([^""]+)""|(\w+))", RegexOptions.IgnoreCase);

        private static readonly Regex Word = new Regex(@"\w+");

        /// <summary>The PostgreSQL text of a T-SQL statement.</summary>
        public static string ToPostgres(string tsql)
        {
            return Token.Replace(tsql, m =>
            {
                if (m.Groups[2].Success)
                {
                    return m.Groups[2].Value;
                }
                if (m.Groups[3].Success)
                {
                    return "\"" + m.Groups[3].Value + "\"";
                }
                if (!m.Groups[4].Success)
                {
                    return m.Value;
                }
                string type = m.Groups[4].Value.ToLowerInvariant();
                if (m.Groups[5].Success)
                {
                    return "AS text";
                }
                switch (type)
                {
                    case "nvarchar": return "AS varchar";
                    case "nchar": return "AS char";
                    case "sysname": return "AS varchar(128)";
                    case "bit": return "AS boolean";
                    case "tinyint": return "AS smallint";
                    case "datetime": return "AS timestamp";
                    default: return m.Value;
                }
            });
        }

        /// <summary>The result column name as the T-SQL statement spells it (PostgreSQL folds unquoted names to lower case).</summary>
        public static string ColumnName(string tsql, string postgresName)
        {
            var aliases = Alias.Matches(tsql).Cast<Match>().Select(m => m.Groups[1].Value + m.Groups[2].Value + m.Groups[3].Value);
            var words = Word.Matches(tsql).Cast<Match>().Select(m => m.Value);
            return aliases.Concat(words).FirstOrDefault(n => string.Equals(n, postgresName, StringComparison.OrdinalIgnoreCase))
                ?? postgresName;
        }
    }
}
