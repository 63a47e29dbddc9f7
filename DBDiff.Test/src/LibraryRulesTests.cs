/*
 * Checks that saved servers and compare options survive a round trip through ConfigLoader,
 * restoring the user's config file afterwards. It also checks version detection and per-version
 * index queries on DatabaseInfoBase, the schema and name filters applied alone when
 * DatabaseInfoExtended loads tables, and that FillDatabaseInfo against an unreachable address
 * throws a SqlException and leaves IsLoaded false.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using DbDiff.Common.Comparer;
using DbDiff.Common.DataAccess;
using DbDiff.Common.Helper;
using DbDiff.Common.Model;
using Xunit;

namespace DBDiff.Test
{
    /// <summary>
    /// Rules the load of a database rests on: saved settings, the server version, the name
    /// filters and the error of an unreachable server.
    /// </summary>
    public class LibraryRulesTests
    {
        private const string DatabaseName = "library_rules";

        [Fact]
        public void SavedServersAndCompareOptionsLoadBack()
        {
            // Uses the program's own encryption setting, so the file is written and read as the
            // application does.
            var encrypted = DbDiff.WinClient.Program.IsConfigEncrypted;
            var config = ConfigLoader.Load(encrypted);
            // The existing config bytes are kept for restoring; null means there was no file,
            // which is then deleted again.
            var saved = File.Exists(config.ConfigFile) ? File.ReadAllBytes(config.ConfigFile) : null;
            try
            {
                config.RegisteredServers.Clear();
                config.RegisteredServers.Add(StandIn.RegisteredServer());
                config.RegisteredServers.Add(new RegisteredServer("other", AuthType.Win, string.Empty, string.Empty));
                // &, ', <, " and > in the name, user and password check that escaping survives
                // saving and loading.
                config.RegisteredServers.Add(new RegisteredServer("q&a", AuthType.Sql, "o'neil", "<\"&>"));
                var option = config.CompareOptions.CompareOptionsList.First(o => o.Name == "ObjectName");
                option.Value = "t%";
                ConfigLoader.Save(encrypted, config);
                // Saving what was loaded and loading again checks that a second round trip keeps
                // every value.
                ConfigLoader.Save(encrypted, ConfigLoader.Load(encrypted));

                var loaded = ConfigLoader.Load(encrypted);

                // The Windows-auth server has empty user and password, hence "other/Win//".
                Assert.Equal(new[] { StandIn.Server + "/Sql/dbdiff/dbdiff", "other/Win//", "q&a/Sql/o'neil/<\"&>" },
                    loaded.RegisteredServers.Select(s => s.Name + "/" + s.AuthType + "/" + s.User + "/" + s.Password));
                var reloaded = loaded.CompareOptions.CompareOptionsList.First(o => o.Name == "ObjectName");
                Assert.Equal("t%", reloaded.Value);
                // The test changes only Value, so every other property must come back equal to the
                // option it started from.
                Assert.Equal(new object[] { option.Label, option.UIType, option.Visible, option.Reload, option.Recompare, option.RowNumber },
                    new object[] { reloaded.Label, reloaded.UIType, reloaded.Visible, reloaded.Reload, reloaded.Recompare, reloaded.RowNumber });
                Assert.Equal(config.CompareOptions.CompareOptionsList.Count, loaded.CompareOptions.CompareOptionsList.Count);
                // What cannot be serialized fails, rather than passing its error text off as XML.
                Assert.ThrowsAny<Exception>(() => SerializationHelper.XmlSerialize(new System.Threading.Thread(() => { })));
            }
            finally
            {
                if (saved == null)
                    File.Delete(config.ConfigFile);
                else
                    File.WriteAllBytes(config.ConfigFile, saved);
            }
        }

        /// <summary>
        /// Each name filter applies alone when the other option is blank (both together: see
        /// DatabaseLoadTests).
        /// </summary>
        [Fact]
        public void ServerVersionAndNameFiltersNarrowTheLoad()
        {
            // t1 exists in schemas a and b; t2 only in a.
            StandIn.CreateDatabase(DatabaseName,
                "CREATE SCHEMA a; CREATE SCHEMA b; CREATE TABLE a.t1 (id int); CREATE TABLE a.t2 (id int); CREATE TABLE b.t1 (id int);");

            // The stand-in reports version 10.50.
            Assert.Equal(SqlVersionInternal.Sql2008, NewDatabase("", "").SqlVersion);
            // SQL Server 2005 has no filtered indexes: its index query is its own.
            Assert.Contains("has_filter", NewDatabase("", "").GetSqlCommand(DatabaseObjectTypes.Index, SqlVersionInternal.Sql2008));
            // GetSqlCommand picks the query by the version it is given, not by the connected
            // server.
            Assert.DoesNotContain("has_filter", NewDatabase("", "").GetSqlCommand(DatabaseObjectTypes.Index, SqlVersionInternal.Sql2005));

            Assert.Equal(new[] { "a.t1", "a.t2", "b.t1" }, LoadTables("", ""));
            Assert.Equal(new[] { "a.t1", "a.t2" }, LoadTables("a", ""));
            // "t1" without wildcards matches the exact table name in both schemas.
            Assert.Equal(new[] { "a.t1", "b.t1" }, LoadTables("", "t1"));
        }

        [Fact]
        public void UnreachableServerFailsTheLoad()
        {
            // "host,port" form: loopback on port 1 is expected to refuse the connection.
            var database = new DatabaseInfo(new RegisteredServer("127.0.0.1,1", AuthType.Sql, StandIn.User, StandIn.Password), DatabaseName);

            var error = Record.Exception(() => database.FillDatabaseInfo());

            // The error may arrive wrapped in an AggregateException; one level is unwrapped before
            // the type check.
            Assert.IsType<SqlException>(error is AggregateException ? error.InnerException : error);
            Assert.False(database.IsLoaded);
        }

        private static DatabaseInfoBase NewDatabase(string schema, string name)
        {
            var database = new DatabaseInfoBase { SqlObjectOptions = new SqlCompareOptions() };
            database.SqlObjectOptions.CompareOptionsList.First(o => o.Name == "SchemaName").Value = schema;
            database.SqlObjectOptions.CompareOptionsList.First(o => o.Name == "ObjectName").Value = name;
            database.SetConnectionnString(StandIn.Server, DatabaseName, StandIn.User, StandIn.Password, AuthType.Sql);
            return database;
        }

        private static string[] LoadTables(string schema, string name)
        {
            var database = NewDatabase(schema, name);
            // The schema and name are passed to FillDataSet as well as set on the options.
            new DatabaseInfoExtended(DatabaseObjectTypes.Table, database).FillDataSet(schema, name);
            return database.DatabaseDataSets._Table.Rows.Cast<DbObjectsDs._TableRow>().Select(t => t.SchemaName + "." + t.TableName).OrderBy(t => t).ToArray();
        }
    }
}
