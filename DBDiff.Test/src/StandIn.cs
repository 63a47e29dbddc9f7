using System;
using System.Data.SqlClient;
using System.Diagnostics;
using DbDiff.Common.Helper;
using DbDiff.Common.Model;
using Xunit;

// The program's settings (ConfigInstance) are one for the process: tests that set them run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DBDiff.Test
{
    /// <summary>
    /// The SQL Server stand-in (stubs/SqlServer) that test.sh starts before the tests, and the
    /// PostgreSQL server behind it, where the tests create their databases.
    /// </summary>
    public static class StandIn
    {
        /// <summary>SQL login of the stand-in: a PostgreSQL role.</summary>
        public const string User = "dbdiff";

        /// <summary>Password of <see cref="User"/>.</summary>
        public const string Password = "dbdiff";

        /// <summary>Port of the stand-in (DBDIFF_SQL_PORT, as start.sh uses it).</summary>
        public static int Port
        {
            get { return int.Parse(Environment.GetEnvironmentVariable("DBDIFF_SQL_PORT") ?? "14333"); }
        }

        /// <summary>The server name the program registers: 127.0.0.1,PORT.</summary>
        public static string Server
        {
            get { return "127.0.0.1," + Port; }
        }

        /// <summary>A registered server with SQL authentication.</summary>
        public static RegisteredServer RegisteredServer(string password = Password)
        {
            return new RegisteredServer(Server, AuthType.Sql, User, password);
        }

        /// <summary>
        /// Drops and creates the PostgreSQL database <paramref name="name"/> and runs
        /// <paramref name="postgresSql"/> in it with psql.
        /// </summary>
        public static void CreateDatabase(string name, string postgresSql)
        {
            Psql("postgres", "DROP DATABASE IF EXISTS \"" + name + "\" WITH (FORCE);");
            Psql("postgres", "CREATE DATABASE \"" + name + "\";");
            Psql(name, postgresSql);
        }

        /// <summary>
        /// Runs <paramref name="sql"/> in <paramref name="database"/> through the stand-in, which first
        /// makes its catalog there (dbo.rules_and_defaults among it).
        /// </summary>
        public static void Execute(string database, string sql)
        {
            using (var connection = new SqlConnection(DatabaseConnectString.GetConnectString(Server, database, User, Password, AuthType.Sql)))
            using (var command = new SqlCommand(sql, connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        private static void Psql(string database, string sql)
        {
            var info = new ProcessStartInfo("psql", "-h 127.0.0.1 -U " + User + " -d " + database + " -q -v ON_ERROR_STOP=1")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            info.EnvironmentVariables["PGPASSWORD"] = Password;
            using (var process = Process.Start(info))
            {
                process.StandardInput.Write(sql);
                process.StandardInput.Close();
                var output = process.StandardOutput.ReadToEndAsync();
                var error = process.StandardError.ReadToEnd();
                process.WaitForExit();
                if (process.ExitCode != 0)
                {
                    throw new InvalidOperationException("psql failed: " + error + output.Result);
                }
            }
        }
    }
}
