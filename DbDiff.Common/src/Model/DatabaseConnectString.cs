using System;
using DbDiff.Common.Helper;

namespace DbDiff.Common.Model
{
    /// <summary>
    /// Provides string with connection value
    /// </summary>
    public class DatabaseConnectString
    {
        /// <summary>
        /// Provides string with connection value
        /// </summary>
        /// <param name="server">Sql server</param>
        /// <param name="database">Sql database</param>
        /// <param name="userName">User name for Sql Auth</param>
        /// <param name="password">Password for Sql Auth</param>
        /// <param name="authType">Authentication Type</param>
        /// <returns>Connection value string.</returns>
        public static string GetConnectString(string server, string database, string userName, string password, AuthType authType)
        {
            // Stays empty when authType matches none of the three cases, so callers get an empty
            // string rather than an exception.
            var connectionString = string.Empty;

            var saFormat = "PASSWORD={0};User ID={1};Initial Catalog={2};Data Source={3}";
            var winFormat = "Integrated Security=true;Data Source={0};Initial Catalog={1}";
            // The server argument is a bare server name: it is expanded to the full host and also
            // appended to the user name as user@server.
            var azureFormat = "Server=tcp:{0}.database.windows.net;Database={1};User ID={2}@{0};Password={3};Trusted_Connection=False;Encrypt=True;";

            switch (authType)
            {
                case AuthType.Sql:
                    // Argument order follows the format placeholders, not the method signature.
                    connectionString = string.Format(saFormat, password, userName, database, server);
                    break;
                case AuthType.Win:
                    connectionString = string.Format(winFormat, server, database);
                    break;
                case AuthType.Azure:
                    connectionString = string.Format(azureFormat, server, database, userName, password);
                    break;
            }

            return connectionString;
        }
    }
}
