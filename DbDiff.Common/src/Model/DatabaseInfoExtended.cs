using System;
using System.Data;
using System.Data.SqlClient;
using DbDiff.Common.Comparer;
using DbDiff.Common.Helper;

namespace DbDiff.Common.Model
{
    /// <summary>
    /// Loader of one object type: runs the type's catalog query and fills the data set table of
    /// that type.
    /// </summary>
    public class DatabaseInfoExtended
    {
        /// <summary>
        /// The database the loader fills.
        /// </summary>
        protected DatabaseInfoBase dbObj;

        public DatabaseInfoExtended(DatabaseObjectTypes databaseObjectTypes, DatabaseInfoBase databaseInfoBase)
        {
            DatabaseObjectTypes = databaseObjectTypes;
            dbObj = databaseInfoBase;
        }

        /// <summary>
        /// datasetName is the name of the table to fill, a DatabaseObjectTypes name.
        /// </summary>
        public DatabaseInfoExtended(string datasetName, DatabaseInfoBase dbObj)
            : this((DatabaseObjectTypes)Enum.Parse(typeof(DatabaseObjectTypes), datasetName), dbObj)
        {
        }

        #region Properties

        /// <summary>
        /// The database the loader fills (the same object as dbObj).
        /// </summary>
        public DatabaseInfoBase DatabaseInfoBase
        {
            get { return dbObj; }
        }

        /// <summary>
        /// The object type loaded, which names the table filled.
        /// </summary>
        public DatabaseObjectTypes DatabaseObjectTypes { get; private set; }

        /// <summary>
        /// Version of the server.
        /// </summary>
        public SqlVersionInternal SqlVersion
        {
            get { return dbObj.SqlVersion; }
        }

        /// <summary>
        /// Command time-out in seconds, the QueryTimeOut option.
        /// </summary>
        public int QueryTimeOut
        {
            get { return int.Parse(GetOption(dbObj.SqlObjectOptions, OptionNames.QueryTimeOut)); }
        }

        #endregion

        /// <summary>
        /// The value of a compare option.
        /// </summary>
        public string GetOption(SqlCompareOptions options, string optionName)
        {
            return options.GetCompareOptionValue(optionName);
        }

        /// <summary>
        /// The query FillDataSet runs: the type's catalog query, narrowed by schema and object name
        /// (parameters @Schema and @TableName) when the SchemaName and ObjectName options are set.
        /// </summary>
        protected virtual string SqlCommandString()
        {
            var nameFilterString = string.Concat(
                (GetOption(dbObj.SqlObjectOptions, OptionNames.Schema).Trim().Length != 0 ? "AND SCHEMA_NAME(o.schema_id) LIKE @Schema " : string.Empty),
                (GetOption(dbObj.SqlObjectOptions, OptionNames.Name).Trim().Length != 0 ? " AND o.name LIKE @TableName " : string.Empty));
            return dbObj.GetSqlCommand(DatabaseObjectTypes, SqlVersion, nameFilterString);
        }

        /// <summary>
        /// Runs the query with schema and table as the name filter values and fills the table of
        /// the object type; rows with a key already loaded are updated. A type without a query is
        /// skipped.
        /// </summary>
        public virtual void FillDataSet(string schema, string table)
        {
            var sql = SqlCommandString();
            if (string.IsNullOrEmpty(sql))
                return;

            using (var connection = new SqlConnection(DatabaseInfoBase.ConnectionString))
            {
                using (var dataAdapter = new SqlDataAdapter())
                {
                    dataAdapter.SelectCommand = new SqlCommand(sql, connection);
                    dataAdapter.SelectCommand.Parameters.Add("@Schema", SqlDbType.NVarChar, 400, "Schema").Value = schema;
                    dataAdapter.SelectCommand.Parameters.Add("@TableName", SqlDbType.NVarChar, 400, "TableName").Value = table;
                    dataAdapter.SelectCommand.CommandTimeout = QueryTimeOut;
                    dataAdapter.MissingMappingAction = MissingMappingAction.Passthrough;
                    dataAdapter.MissingSchemaAction = MissingSchemaAction.Add;
                    dataAdapter.Fill(DatabaseInfoBase.DatabaseDataSets.Tables[DatabaseObjectDictionary.ObjectTypes[DatabaseObjectTypes]]);
                }
            }
        }
    }
}
