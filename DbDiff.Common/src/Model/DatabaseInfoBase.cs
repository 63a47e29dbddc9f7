using System;
using System.Data.SqlClient;
using System.IO;
using DbDiff.Common.Comparer;
using DbDiff.Common.DataAccess;
using DbDiff.Common.Helper;

namespace DbDiff.Common.Model
{
    /// <summary>
    /// Connection data and loaded catalog of one database, handed to every loader and comparer.
    /// </summary>
    [Serializable]
    public class DatabaseInfoBase
    {
        private readonly object versionLock = new object();
        private SqlVersionInternal? sqlVersion;

        public DatabaseInfoBase()
        {
            DatabaseDataSets = new DatabaseDataSets();
        }

        #region Properties

        /// <summary>
        /// The loaded catalog.
        /// </summary>
        public DatabaseDataSets DatabaseDataSets { get; private set; }

        /// <summary>
        /// Compare options the loaders read (filters, time-out).
        /// </summary>
        public SqlCompareOptions SqlObjectOptions { get; set; }

        /// <summary>
        /// Server name as registered.
        /// </summary>
        public string Server { get; private set; }

        /// <summary>
        /// Database name.
        /// </summary>
        public string Database { get; private set; }

        /// <summary>
        /// Connection string of the database, set by SetConnectionnString.
        /// </summary>
        public string ConnectionString { get; private set; }

        /// <summary>
        /// Version of the server, read from it once, on first use after SetConnectionnString.
        /// Major version 7 and 8 give Sql7 and Sql2000, 9 Sql2005, 10 Sql2008, 11 and later SqlDenali.
        /// </summary>
        public SqlVersionInternal SqlVersion
        {
            get
            {
                lock (versionLock)
                {
                    if (!sqlVersion.HasValue)
                    {
                        using (var connection = new SqlConnection(ConnectionString))
                        {
                            connection.Open();
                            var major = int.Parse(connection.ServerVersion.Split('.')[0]);
                            sqlVersion = (SqlVersionInternal)Math.Min(Math.Max(major, (int)SqlVersionInternal.Sql7), (int)SqlVersionInternal.SqlDenali);
                        }
                    }
                    return sqlVersion.Value;
                }
            }
        }

        #endregion

        /// <summary>
        /// Sets server, database and the connection string built from them.
        /// </summary>
        public void SetConnectionnString(string server, string database, string user, string password, AuthType authType)
        {
            Server = server;
            Database = database;
            ConnectionString = DatabaseConnectString.GetConnectString(server, database, user, password, authType);
            lock (versionLock)
            {
                sqlVersion = null;
            }
        }

        /// <summary>
        /// The catalog query of an object type, without extra filter.
        /// </summary>
        public string GetSqlCommand(DatabaseObjectTypes type, SqlVersionInternal version)
        {
            return GetSqlCommand(type, version, string.Empty);
        }

        /// <summary>
        /// The catalog query of an object type (the resource Sql/&lt;type name&gt;[.&lt;version&gt;].sql) with the
        /// filter, an "AND ..." fragment, put in place of {0}. A type without a query gives an empty
        /// text, which the loaders skip. The queries read the catalog views of SQL Server 2005 and
        /// later.
        /// </summary>
        public string GetSqlCommand(DatabaseObjectTypes type, SqlVersionInternal version, string filter)
        {
            if (version < SqlVersionInternal.Sql2005)
                throw new DbDiffException(string.Format("SQL Server version {0} is not supported: the catalog queries need SQL Server 2005 or later.", version));

            var assembly = typeof(DatabaseInfoBase).Assembly;
            var name = "DbDiff.Common.Sql." + DatabaseObjectDictionary.ObjectTypes[type];
            // A query written for one version (Index.Sql2005.sql) comes before the common one.
            using (var stream = assembly.GetManifestResourceStream(name + "." + version + ".sql") ?? assembly.GetManifestResourceStream(name + ".sql"))
            {
                if (stream == null)
                    return string.Empty;
                using (var reader = new StreamReader(stream))
                {
                    return reader.ReadToEnd().Replace("{0}", filter ?? string.Empty);
                }
            }
        }
    }
}
