namespace DbDiff.Common.Scripting
{
    /// <summary>
    /// Drop commands for database users.
    /// </summary>
    public partial class SqlScripting
    {
        /// <summary>
        /// DROP USER for the named user, guarded like the other drops. For example, O'Brien gives
        /// "if user_id('O''Brien') is not null \r\n\tDROP USER [O'Brien]".
        /// </summary>
        public string DropUser(string name)
        {
            return string.Format("if user_id('{0}') is not null {1}\tDROP USER [{2}]", (name ?? string.Empty).Replace("'", "''"), "\r\n", EscapeIdentifier(name));
        }
    }
}
