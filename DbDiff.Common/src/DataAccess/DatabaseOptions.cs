/*
 * Loads rows for one schema and object name into the shared DataSet. The query from
 * SqlCommandString is bound to @ProcSchema and @Name, and its result fills the DataSet table named
 * for this instance's object type.
 */
using System.Data;
using System.Data.SqlClient;
using DbDiff.Common.Helper;
using DbDiff.Common.Model;

namespace DbDiff.Common.DataAccess
{
    public class DatabaseOptions : DatabaseInfoExtended
    {
        public DatabaseOptions(DatabaseObjectTypes databaseObjectTypes, DatabaseInfoBase databaseInfoBase)
            : base(databaseObjectTypes, databaseInfoBase)
        {
        }

        public override void FillDataSet(string schema, string table)
        {
            using (var connection = new SqlConnection(DatabaseInfoBase.ConnectionString))
            {
                using (var dataAdapter = new SqlDataAdapter())
                {
                    dataAdapter.SelectCommand = new SqlCommand(SqlCommandString(), connection);
                    // Both parameters are NVarChar of size 400, and the query text has to refer to
                    // exactly these names for the values to reach it.
                    dataAdapter.SelectCommand.Parameters.Add("@ProcSchema", SqlDbType.NVarChar, 400, "ProcSchema").Value = schema;
                    dataAdapter.SelectCommand.Parameters.Add("@Name", SqlDbType.NVarChar, 400, "Name").Value = table;
                    dataAdapter.SelectCommand.CommandTimeout = QueryTimeOut;
                    connection.Open();
                    // Passthrough keeps result column names as returned, and
                    // MissingSchemaAction.Add creates any column the target table lacks, so Fill
                    // needs no predefined column set.
                    dataAdapter.MissingMappingAction = MissingMappingAction.Passthrough;
                    dataAdapter.MissingSchemaAction = MissingSchemaAction.Add;
                    dataAdapter.SelectCommand.CommandTimeout = QueryTimeOut;
                    dataAdapter.Fill(DatabaseInfoBase.DatabaseDataSets.Tables[DatabaseObjectDictionary.ObjectTypes[DatabaseObjectTypes]]);
                }
                connection.Close();
            }
        }
    }
}
