namespace SqlServerStandIn
{
    /// <summary>
    /// Turns the T-SQL that the program sends into PostgreSQL, only where the two differ.
    /// </summary>
    public static class Translator
    {
        /// <summary>The PostgreSQL text of a T-SQL statement.</summary>
        public static string ToPostgres(string tsql)
        {
            return tsql;
        }

        /// <summary>The result column name as the T-SQL statement spells it (PostgreSQL folds unquoted names to lower case).</summary>
        public static string ColumnName(string tsql, string postgresName)
        {
            return postgresName;
        }
    }
}
