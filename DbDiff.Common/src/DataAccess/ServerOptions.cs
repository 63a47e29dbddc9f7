/*
 * Loads server-level objects, not tied to one database, into the shared DatabaseDataSets by
 * running the query from SqlCommandString() with a schema and name as parameters.
 */
using System.Data;
using System.Data.SqlClient;
using DbDiff.Common.Helper;
using DbDiff.Common.Model;

namespace DbDiff.Common.DataAccess
{
    /// <summary>
    /// The Server Options class - for server objects which don't relate to a database
    /// </summary>
    public class ServerOptions : DatabaseInfoExtended
    {
        public ServerOptions(DatabaseObjectTypes databaseObjectTypes, DatabaseInfoBase databaseInfoBase)
            : base(databaseObjectTypes, databaseInfoBase)
        {
        }

        public override void FillDataSet(string schema, string table)
        {
            // Create a new Connection and SqlDataAdapter.
            using (var cnn = new SqlConnection(DatabaseInfoBase.ConnectionString))
            {
                using (var da = new SqlDataAdapter())
                {
                    da.SelectCommand = new SqlCommand(SqlCommandString(), cnn);
                    da.SelectCommand.Parameters.Add("@ProcSchema", SqlDbType.NVarChar, 400, "ProcSchema").Value = schema;
                    da.SelectCommand.Parameters.Add("@Name", SqlDbType.NVarChar, 400, "Name").Value = table;
                    da.SelectCommand.CommandTimeout = QueryTimeOut;
                    cnn.Open();
                    // Passthrough with Add lets Fill create any table or column missing from the
                    // dataset, named as the query returns them.
                    da.MissingMappingAction = MissingMappingAction.Passthrough;
                    da.MissingSchemaAction = MissingSchemaAction.Add;


                    // Rows go into the DataTable named by the ObjectTypes entry for this
                    // instance's DatabaseObjectTypes.
                    da.Fill(DatabaseInfoBase.DatabaseDataSets, DatabaseObjectDictionary.ObjectTypes[DatabaseObjectTypes]);
                }
                cnn.Close();

            }

        }
    }
}
