/*
 * Loads a database's object metadata into the typed datasets held by DatabaseInfo, one query per
 * object kind, and raises events around the whole load and around each object kind. Init must run
 * first: it sets the options, clears the datasets, reads the schema and object filters and binds a
 * SqlScripting to the same datasets. SetDbObjects then builds batches of SetParameters from the
 * compare options and hands each one to SetAllType, which picks a DatabaseInfoExtended variant and
 * calls FillDataSet. The batches run in a fixed order: the first and last in parallel, the middle
 * one sequentially. The load finishes by composing generated names for unnamed indexes and foreign
 * keys. StartAsyncLoad runs the same load through a delegate on another thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using DbDiff.Common.DataAccess;
using DbDiff.Common.Helper;
using DbDiff.Common.Scripting;
using DbDiff.Common.Comparer;
using DbDiff.Common.Model;

namespace DbDiff.Common.Model
{
    /// <summary>
    /// Contains method for getting all database object
    /// </summary>
    [Serializable]
    public class DatabaseObjects
    {
        private readonly ErrorMessageTables _errorMessageTables;
        /// <summary>
        /// Object-name filter read from the ObjectName option in Init; SetDbObjects treats null
        /// here as the sign that Init has not run.
        /// </summary>
        private string _objectName;
        /// <summary>
        /// When true, SetDbObjects adds neither the Fields query nor the Details query.
        /// </summary>
        private bool _onlyExists;
        /// <summary>
        /// Schema filter read from the SchemaName option in Init and passed to every query except
        /// the server and database ones.
        /// </summary>
        private string _schemaName;

        /// <summary>
        /// Contains method for getting all database object
        /// </summary>
        public DatabaseObjects()
        {
            _errorMessageTables = new ErrorMessageTables();
            // Gives the SqlObjectOptions property a target before Init; Init replaces this
            // instance with the one it is given.
            DatabaseInfo = new DatabaseInfoBase();
        }

        /// <summary>
        /// Async call delegate
        /// </summary>
        /// <param name="selectedDatabase"></param>
        public delegate void AsyncLoadDelegate(SelectedDatabase selectedDatabase);

        /// <summary>
        /// Signature of OnItemLoadStart and OnItemLoadEnd, which fire around each SetAllType call
        /// with the database and the two event names from its SetParameters.
        /// </summary>
        public delegate void DbItemLoadEventHandler(object sender, DatabaseItemLoadEventArgs e);

        /// <summary>
        /// Raised once at the start of SetDbObjects, after the Init check; when that check throws,
        /// neither this event nor OnEnd fires.
        /// </summary>
        public event DbItemLoadStateEventHandler OnStart;

        /// <summary>
        /// Raised from a finally block, so it fires even when a query throws.
        /// </summary>
        public event DbItemLoadStateEventHandler OnEnd;

        public event DbItemLoadEventHandler OnItemLoadStart;

        /// <summary>
        /// Not raised for an item whose FillDataSet throws. During the parallel batches, handlers
        /// of both item events may run on several threads at once.
        /// </summary>
        public event DbItemLoadEventHandler OnItemLoadEnd;

        public delegate void DbItemLoadStateEventHandler(object sender, DatabaseItemLoadStateEventArgs e);

        /// <summary>
        /// Sql script provider
        /// </summary>
        public SqlScripting SqlScripting { get; set; }
        /// <summary>
        /// Sql compare operator
        /// </summary>
        public SqlCompareOptions SqlObjectOptions
        {
            // Forwards to DatabaseInfo, so a value set before Init lands on the constructor's
            // default instance and is then overwritten by Init.
            get { return DatabaseInfo.SqlObjectOptions; }
            set { DatabaseInfo.SqlObjectOptions = value; }
        }

        /// <summary>
        /// Provides all necessery infomation about selected database
        /// </summary>
        public DatabaseInfoBase DatabaseInfo { get; private set; }

        /// <summary>
        /// Asynchronius call method to load all database objects info
        /// </summary>
        /// <param name="selectedDatabase"></param>
        public void StartAsyncLoad(SelectedDatabase selectedDatabase)
        {
            // Wraps SetDbObjects in a delegate so BeginInvoke can run it on a thread-pool thread;
            // every event is then raised off the caller's thread.
            var dlgt = new AsyncLoadDelegate(SetDbObjects);

            // Returns at once; GetAsyncResults is the completion callback, and no state object is
            // passed.
            dlgt.BeginInvoke(selectedDatabase, new AsyncCallback(GetAsyncResults), null);
        }

        /// <summary>
        /// Async call callback method
        /// </summary>
        /// <param name="asyncResult"></param>
        public void GetAsyncResults(IAsyncResult asyncResult)
        {
            // Recovers the delegate that BeginInvoke was called on, since no state was passed with
            // the call.
            var dlgt = (AsyncLoadDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)asyncResult).AsyncDelegate;
            // EndInvoke completes the call and rethrows any exception SetDbObjects raised, here on
            // the callback's thread.
            dlgt.EndInvoke(asyncResult);
        }

        /// <summary>
        /// Initialize startup option for method
        /// </summary>
        /// <param name="databaseInfoBase"></param>
        /// <param name="sqlCompareOptions"></param>
        /// <param name="onlyExistsInit"></param>
        public void Init(DatabaseInfoBase databaseInfoBase, SqlCompareOptions sqlCompareOptions, bool onlyExistsInit)
        {
            // The passed instance replaces DatabaseInfo, and its options are overwritten with
            // sqlCompareOptions.
            DatabaseInfo = databaseInfoBase;
            _onlyExists = onlyExistsInit;
            DatabaseInfo.SqlObjectOptions = sqlCompareOptions;
            // Clearing drops rows from any earlier load, so the next SetDbObjects starts from
            // empty datasets.
            DatabaseInfo.DatabaseDataSets.Clear();
            _schemaName = DatabaseInfo.SqlObjectOptions.GetCompareOptionValue("SchemaName");
            _objectName = DatabaseInfo.SqlObjectOptions.GetCompareOptionValue("ObjectName");
            // The scripter is built over the same dataset object that the load fills, so it sees
            // the rows once SetDbObjects has run.
            SqlScripting = new SqlScripting(DatabaseInfo.DatabaseDataSets);
        }

        /// <summary>
        /// Loads all database objects info
        /// </summary>
        /// <param name="selectedDatabase"></param>
        public void SetDbObjects(SelectedDatabase selectedDatabase)
        {
            // Becomes true only in the single-table case tested below, where it lets the
            // foreign-key and check queries be skipped.
            var tableNotEmpty = false;

            // _objectName is null before Init has run, so calling SetDbObjects first throws here.
            if (_objectName == null)
            {
                throw new Exception("You must use Init method!!");
            }

            FireStartEvent(selectedDatabase);

            try
            {
                var parameters = new List<SetParameters>();

                // Each Compare option adds one query to this batch; defaults, default constraints
                // and rules below are always added.
                if (DatabaseInfo.SqlObjectOptions.GetCompareOptionBoolValue("CompareServer"))
                {
                    // For server and database, the filter arguments are the server and database
                    // names, and the connection string reaches the item events as the second event
                    // name.
                    parameters.Add(new SetParameters(selectedDatabase,
                                                     DatabaseObjectTypes.Server, DatabaseInfo.Server, DatabaseInfo.Server, "server", DatabaseInfo.ConnectionString));
                }

                if (DatabaseInfo.SqlObjectOptions.GetCompareOptionBoolValue("CompareDatabase"))
                {
                    parameters.Add(new SetParameters(selectedDatabase,
                                                     DatabaseObjectTypes.Database, DatabaseInfo.Server, DatabaseInfo.Database, "database", DatabaseInfo.ConnectionString));
                }

                if (DatabaseInfo.SqlObjectOptions.GetCompareOptionBoolValue("CompareSchema"))
                {
                    parameters.Add(new SetParameters(selectedDatabase,
                                                     DatabaseObjectTypes.User, _schemaName, _objectName, "users"));
                }

                if (DatabaseInfo.SqlObjectOptions.GetCompareOptionBoolValue("CompareUdt"))
                {
                    parameters.Add(new SetParameters(selectedDatabase,
                                                     DatabaseObjectTypes.UDT, _schemaName, _objectName, "udts"));
                }

                parameters.Add(new SetParameters(selectedDatabase,
                                                 DatabaseObjectTypes.Default, _schemaName, _objectName, "defaults"));


                parameters.Add(new SetParameters(selectedDatabase,
                                                 DatabaseObjectTypes.DefaultCnst, _schemaName, _objectName, "default constraint"));

                parameters.Add(new SetParameters(selectedDatabase,
                                                 DatabaseObjectTypes.Rule, _schemaName, _objectName, "rules"));


                //Cashing for UDT-------------------------------
                parameters.AsParallel().Select(z => new { z, x = SetAllType(z) }).
                    Select(t => t.z.TypesIndex).ToArray();

                // The parallel projection above runs only for its side effects: ToArray forces
                // every SetAllType call of the first batch to finish before this table batch is
                // built, and its result is discarded.
                parameters = new List<SetParameters>();
                // Table and field queries run one after another in the loop below, not in
                // parallel.
                if (DatabaseInfo.SqlObjectOptions.GetCompareOptionBoolValue("CompareTable"))
                {
                    parameters.Add(new SetParameters(selectedDatabase,
                                                     DatabaseObjectTypes.Table, _schemaName, _objectName, "tables"));

                    if (!_onlyExists)
                    {
                        parameters.Add(new SetParameters(selectedDatabase,
                                                         DatabaseObjectTypes.Fields, _schemaName, _objectName, "fields"));
                    }

                    // True only when _Table holds exactly one row and the ObjectName option is
                    // null or empty.
                    tableNotEmpty = DatabaseInfo.DatabaseDataSets._Table.Count == 1 &&
                                    string.IsNullOrEmpty(DatabaseInfo.SqlObjectOptions.GetCompareOptionValue("ObjectName"));

                }

                //Cashing table and field-----------------------
                foreach (var p in parameters)
                    SetAllType(p);


                // A fresh list makes the third batch hold only the object kinds queried after
                // tables and fields.
                parameters = new List<SetParameters>();
                if (DatabaseInfo.SqlObjectOptions.GetCompareOptionBoolValue("CompareIndex"))
                {
                    parameters.Add(new SetParameters(selectedDatabase,
                                                     DatabaseObjectTypes.Index, _schemaName, _objectName, "indexes"));

                    parameters.Add(new SetParameters(selectedDatabase,
                                                     DatabaseObjectTypes.IndexKey, _schemaName, _objectName, "index key"));
                }

                if (DatabaseInfo.SqlObjectOptions.GetCompareOptionBoolValue("CompareForeign"))
                {
                    // Skipped only when the single-table case holds and that table's
                    // TableHasForeignKey is false; in every other case both foreign queries are
                    // added, each with the event name "foreignes".
                    if ((tableNotEmpty && DatabaseInfo.DatabaseDataSets._Table[0].TableHasForeignKey) || !tableNotEmpty)
                    {
                        parameters.Add(new SetParameters(selectedDatabase,
                                                         DatabaseObjectTypes.Foreign, _schemaName, _objectName, "foreignes"));

                        parameters.Add(new SetParameters(selectedDatabase,
                                                         DatabaseObjectTypes.ForeignKey, _schemaName, _objectName, "foreignes"));
                    }
                }

                if (DatabaseInfo.SqlObjectOptions.GetCompareOptionBoolValue("CompareCheck"))
                {
                    // Same rule as the foreign queries, using TableHasCheckCnst.
                    if ((tableNotEmpty && DatabaseInfo.DatabaseDataSets._Table[0].TableHasCheckCnst) || !tableNotEmpty)
                    {
                        parameters.Add(new SetParameters(selectedDatabase,
                                                         DatabaseObjectTypes.Check, _schemaName, _objectName, "check constraints"));
                    }
                }

                if (DatabaseInfo.SqlObjectOptions.GetCompareOptionBoolValue("CompareProc"))
                {
                    parameters.Add(new SetParameters(selectedDatabase,
                                                     DatabaseObjectTypes.Procedure, _schemaName, _objectName, "procedures"));
                }

                if (DatabaseInfo.SqlObjectOptions.GetCompareOptionBoolValue("CompareTrigger"))
                {
                    parameters.Add(new SetParameters(selectedDatabase,
                                                     DatabaseObjectTypes.Trigger, _schemaName, _objectName, "triggers"));
                }

                if (DatabaseInfo.SqlObjectOptions.GetCompareOptionBoolValue("CompareView"))
                {
                    parameters.Add(new SetParameters(selectedDatabase, DatabaseObjectTypes.View, _schemaName, _objectName,
                                                     "views"));
                }

                if (DatabaseInfo.SqlObjectOptions.GetCompareOptionBoolValue("CompareFunction"))
                {
                    parameters.Add(new SetParameters(selectedDatabase,
                                                     DatabaseObjectTypes.Function, _schemaName, _objectName, "functions"));
                }

                // Procedure text is loaded only when _onlyExists is false.
                if (!_onlyExists)
                {
                    parameters.Add(new SetParameters(selectedDatabase,
                                                     DatabaseObjectTypes.Details, _schemaName, _objectName, "Procedure text"));
                }

                //Cashing for (indexes, fkeys, chkcnstr, procedures, triggers ,views ,functions ,details) table---------------------------
                parameters.AsParallel().Select(z => new { z, x = SetAllType(z) }).
                    Select(t => t.z.TypesIndex).ToArray();

                // These run after the third batch has been forced, since they read the Index,
                // IndexKey, Foreign and ForeignKey rows it loaded.
                SetGeneratedIndexName();
                SetGeneratedForeignName();

            }
            finally
            {
                FireEndEvent(selectedDatabase);
            }
        }

        /// <summary>
        /// Execute get objects method and cache datasources
        /// </summary>
        /// <param name="pm"></param>
        /// <returns></returns>
        private bool SetAllType(SetParameters pm)
        {
            // Raised before the query; the matching end event at the bottom is reached only when
            // FillDataSet returns normally.
            FireItemLoadStartEvent(pm.SelectedDataBase, pm.EventName1, pm.EventName2);
            DatabaseInfoExtended databaseInfoExtended;

            // Server, Database and Fields get their own DatabaseInfoExtended subclasses; every
            // other object kind uses the base class with its type index.
            switch (pm.TypesIndex)
            {
                case DatabaseObjectTypes.Server:
                    databaseInfoExtended = new ServerOptions(pm.TypesIndex, DatabaseInfo);
                    break;
                case DatabaseObjectTypes.Database:
                    databaseInfoExtended = new DatabaseOptions(pm.TypesIndex, DatabaseInfo);
                    break;
                case DatabaseObjectTypes.Fields:
                    databaseInfoExtended = new Fields(pm.TypesIndex, DatabaseInfo);
                    break;
                default:
                    databaseInfoExtended = new DatabaseInfoExtended(pm.TypesIndex, DatabaseInfo);
                    break;
            }

            if (databaseInfoExtended == null) throw new NullReferenceException("databaseInfoExtended is null");
            // Schema first, then name: for server and database both are the values set in
            // SetDbObjects, otherwise _schemaName and _objectName.
            databaseInfoExtended.FillDataSet(pm.FilterDataSetSchema, pm.FilterDataSetName);

            FireItemLoadEndEvent(pm.SelectedDataBase, pm.EventName1, pm.EventName2);

            // The result is always true and only gives the PLINQ projection in SetDbObjects a
            // value to hold.
            return true;
        }

        /// <summary>
        /// Generate fk name
        /// </summary>
        private void SetGeneratedForeignName()
        {
            // DataTable.Select with the filter NoName=1 returns only the foreign rows flagged as
            // having no name; with none, the method returns at once.
            var datarows = DatabaseInfo.DatabaseDataSets.Foreign.Select("NoName=1");
            if (datarows.Length <= 0) return;

            foreach (DbObjectsDs.ForeignRow fr in datarows)
            {
                var foreignKeysRows = DatabaseInfo.DatabaseDataSets.GetForeignKeys(fr.SchemaName, fr.TableName, fr.Name);
                // A foreign row with no key rows keeps its GeneratedName unchanged.
                if (foreignKeysRows.Length <= 0) continue;
                var keyColumns = string.Empty;

                // Each key row adds its Fkey and then its Rkey, each followed by a comma, so the
                // pairs stay in key-row order.
                foreach (var keyRow in foreignKeysRows.Select(t => (DbObjectsDs.ForeignKeyRow)t.Row))
                {
                    keyColumns = keyColumns + keyRow.Fkey + ",";
                    keyColumns = keyColumns + keyRow.Rkey + ",";
                }

                // Removes the trailing comma. For example, rows (CustId, Id) and (Region, Code)
                // give "CustId,Id,Region,Code," and then "CustId,Id,Region,Code".
                keyColumns = keyColumns.Remove(keyColumns.LastIndexOf(","), 1);

                // With schema dbo, table Orders and name FK1, that yields
                // "dbo,Orders,FK1,CustId,Id,Region,Code".
                fr.GeneratedName = fr.SchemaName + "," + fr.TableName + "," + fr.Name + "," + keyColumns;
            }
        }

        /// <summary>
        /// Generate index name
        /// </summary>
        private void SetGeneratedIndexName()
        {
            // Same NoName=1 filter, applied to the Index table; with no matching rows the method
            // returns at once.
            var datarows = DatabaseInfo.DatabaseDataSets.Index.Select("NoName=1");
            if (datarows.Length <= 0) return;

            foreach (DbObjectsDs.IndexRow ir in datarows)
            {
                var idxKeysRows = DatabaseInfo.DatabaseDataSets.GetIndexKeys(ir.SchemaName, ir.TableName, ir.Name);
                if (idxKeysRows.Length <= 0) continue;
                // Concatenates each key row's ColumnName with a trailing comma, in the order
                // GetIndexKeys returns them; the check above ensures there is at least one comma
                // for the next line to strip.
                var keyColumns = idxKeysRows.Select(t => (DbObjectsDs.IndexKeyRow)t.Row).Aggregate(string.Empty, (current, irk) => current + (irk.ColumnName + ","));
                keyColumns = keyColumns.Remove(keyColumns.LastIndexOf(","), 1);
                // Example: schema dbo, table Orders, name IX1 and columns A and B give
                // "dbo,Orders,IX1,A,B".
                ir.GeneratedName = ir.SchemaName + "," + ir.TableName + "," + ir.Name + "," + keyColumns;
            }
        }

        /// <summary>
        /// Call start method event handler
        /// </summary>
        /// <param name="selectedDatabase"></param>
        private void FireStartEvent(SelectedDatabase selectedDatabase)
        {
            // No event is raised when nothing has subscribed.
            if (OnStart != null) OnStart(this, new DatabaseItemLoadStateEventArgs(selectedDatabase));
        }

        /// <summary>
        /// Call end method event handler
        /// </summary>
        /// <param name="selectedDatabase"></param>
        private void FireEndEvent(SelectedDatabase selectedDatabase)
        {
            if (OnEnd != null) OnEnd(this, new DatabaseItemLoadStateEventArgs(selectedDatabase));
        }

        /// <summary>
        /// Call item start event start
        /// </summary>
        /// <param name="index"></param>
        /// <param name="objectType"></param>
        /// <param name="objectNameForStart"></param>
        private void FireItemLoadStartEvent(SelectedDatabase index, string objectType, string objectNameForStart)
        {
            // The parameter named index carries the SelectedDatabase, not a position.
            if (OnItemLoadStart != null) OnItemLoadStart(this, new DatabaseItemLoadEventArgs(index, objectType, objectNameForStart));
        }

        /// <summary>
        /// Call item load end
        /// </summary>
        /// <param name="index"></param>
        /// <param name="objectType"></param>
        /// <param name="objectNameForLoad"></param>
        private void FireItemLoadEndEvent(SelectedDatabase index, string objectType, string objectNameForLoad)
        {
            if (OnItemLoadEnd != null) OnItemLoadEnd(this, new DatabaseItemLoadEventArgs(index, objectType, objectNameForLoad));
        }

        /// <summary>
        /// Databse parameters, using in ParallelQuery
        /// </summary>
        internal class SetParameters
        {
            /// <summary>
            /// eventName2 is optional; null becomes an empty string, so the item events never
            /// receive null for it.
            /// </summary>
            public SetParameters(SelectedDatabase selectedDatabase, DatabaseObjectTypes typesIndex, string filterDataSetSchema, string filterDataSetName, string eventName1, string eventName2 = null)
            {
                TypesIndex = typesIndex;
                EventName1 = eventName1;
                EventName2 = eventName2 ?? string.Empty;
                FilterDataSetName = filterDataSetName;
                FilterDataSetSchema = filterDataSetSchema;
                SelectedDataBase = selectedDatabase;
            }

            /// <summary>
            /// Selects the DatabaseInfoExtended variant in SetAllType and is the value the parallel
            /// projections yield.
            /// </summary>
            public DatabaseObjectTypes TypesIndex { get; set; }
            public string FilterDataSetSchema { get; set; }
            public string FilterDataSetName { get; set; }
            public string EventName1 { get; set; }
            public string EventName2 { get; set; }
            public SelectedDatabase SelectedDataBase { get; set; }
        }
    }
}
