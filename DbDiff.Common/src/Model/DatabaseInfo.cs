/*
 * Wraps one database connection target (server and database name) together with the objects loaded
 * from it. The overloads of FillDatabaseInfo pass those connection details into the nested
 * DatabaseObjects, initialise it, load the objects, and only then mark the instance loaded.
 * GetRawDatatable and GetXmlSchema read the resulting data set, so they are meaningful only after
 * a fill.
 */
using System;
using System.Data;
using DbDiff.Common.Comparer;
using DbDiff.Common.Helper;

namespace DbDiff.Common.Model
{
    [Serializable]
    public sealed class DatabaseInfo
    {
        #region Private Fields
        private RegisteredServer server;
        private string name;
        private bool isConnected;
        private DatabaseObjects databaseObjects;
        private bool isUnderFill;
        private bool isLoaded;
        #endregion

        #region Constructor
        /// <summary>
        /// Starts unloaded and unconnected, with an empty server and fresh compare options, so
        /// SqlObjectOptions can be read or set before any fill.
        /// </summary>
        public DatabaseInfo()
        {
            IsLoaded = false;
            IsConnected = false;
            IsUnderFill = false;
            DatabaseObjects = new DatabaseObjects()
            {
                SqlObjectOptions = new SqlCompareOptions()
            };
            server = new RegisteredServer();
        }

        /// <summary>
        /// Stores the given server reference as is.
        /// </summary>
        public DatabaseInfo(RegisteredServer server, string database)
            : this()
        {
            this.server = server;
            Name = database;
            IsUnderFill = false;
        }
        #endregion

        #region Properties

        public RegisteredServer Server
        {
            // Hands out the result of Clone instead of the stored field, so callers do not receive
            // the internal reference through this getter.
            get { return (RegisteredServer)server.Clone(); }
        }

        public string Name
        {
            get { return name; }
            private set { name = value; }
        }

        public bool IsConnected
        {
            get { return isConnected; }
            private set { isConnected = value; }
        }

        public DatabaseObjects DatabaseObjects
        {
            get { return databaseObjects; }
            set { databaseObjects = value; }
        }

        public bool IsUnderFill
        {
            get { return isUnderFill; }
            set { isUnderFill = value; } 
        }

        public bool IsLoaded
        {
            get { return isLoaded; }
            private set { isLoaded = value; }
        }

        public SqlCompareOptions SqlObjectOptions
        {
            // Forwards to the current DatabaseObjects, so assigning a new DatabaseObjects also
            // changes which options this property reads and writes.
            get { return DatabaseObjects.SqlObjectOptions; }
            set { DatabaseObjects.SqlObjectOptions = value; }
        }

        #endregion

        public void FillDatabaseInfo(bool onlyExists, SelectedDatabase selectedDatabase)
        {
            // The connection string must be set before Init, which receives the same nested info
            // object; if any of these calls throws, IsLoaded keeps its previous value.
            DatabaseObjects.DatabaseInfo.SetConnectionnString(server.Name, Name, server.User, server.Password, server.AuthType);
            DatabaseObjects.Init(DatabaseObjects.DatabaseInfo, SqlObjectOptions, onlyExists);
            DatabaseObjects.SetDbObjects(selectedDatabase);
            IsLoaded = true;
        }

        public void FillDatabaseInfo(bool onlyExists)
        {
            FillDatabaseInfo(onlyExists, SelectedDatabase.Left);
        }

        public void FillDatabaseInfo()
        {
            FillDatabaseInfo(false, SelectedDatabase.Left);
        }

        /// <summary>
        /// Only sets the flag; no connection is opened here.
        /// </summary>
        public void Connect()
        {
            IsConnected = true;
        }

        public void Connect(RegisteredServer registeredServer, string database)
        {
            server = registeredServer;
            Name = database;
            IsConnected = true;
        }

        public DataTable GetRawDatatable(DatabaseObjectTypes databaseObjectTypes)
        {
            // Maps the object type to its table name through DatabaseObjectDictionary and looks it
            // up in the loaded data set.
            DataTable dt = DatabaseObjects.DatabaseInfo.DatabaseDataSets.Tables[DatabaseObjectDictionary.ObjectTypes[databaseObjectTypes]];
            // These flags apply to the table's DefaultView, so bindings through that view cannot
            // add, edit or delete rows.
            dt.DefaultView.AllowDelete = false;
            dt.DefaultView.AllowEdit = false;
            dt.DefaultView.AllowNew = false;
            return dt;
        }

        public string GetXmlSchema()
        {
            return DatabaseObjects.DatabaseInfo.DatabaseDataSets.GetXmlSchema();
        }
    }
}
