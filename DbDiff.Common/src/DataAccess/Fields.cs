/*
 * Loads column rows through the inherited fill. Only on SQL Server 7 and 2000, it then reads
 * computed column definitions and appends each one's text to the matching column row already in
 * the DataSet, so this step relies on the base fill having created those rows first.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DbDiff.Common.Helper;
using DbDiff.Common.Model;

namespace DbDiff.Common.DataAccess
{
    public class Fields : DatabaseInfoExtended
    {
        public Fields(DatabaseObjectTypes databaseObjectTypes, DatabaseInfoBase databaseInfoBase)
            : base(databaseObjectTypes, databaseInfoBase)
        {
        }

        public override void FillDataSet(string schema, string table)
        {
            // With constraints enforced during the fill, the DataSet's keys are checked as rows
            // arrive, and the later lookup by schema, table and name depends on those keys.
            DatabaseInfoBase.DatabaseDataSets.EnforceConstraints = true;
            base.FillDataSet(schema, table);

            if (SqlVersion == SqlVersionInternal.Sql2000 || SqlVersion == SqlVersionInternal.Sql7)
            {
                // Each filter clause is added only when its option is not blank. Both parameters
                // are bound either way, and the query simply does not refer to one whose clause
                // was left out.
                var NameFilterString = string.Concat(
                    (GetOption(DatabaseInfoBase.SqlObjectOptions, "SchemaName").Trim().Length != 0 ? "AND USER_NAME(o.uid) LIKE @Schema " : string.Empty),
                    (GetOption(DatabaseInfoBase.SqlObjectOptions, "ObjectName").Trim().Length != 0 ? " AND o.name LIKE @TableName  " : string.Empty));

                var computedColSql = DatabaseInfoBase.GetSqlCommand(DatabaseObjectTypes.ComputedColumns, SqlVersion, NameFilterString);

                using (var connection = new SqlConnection(DatabaseInfoBase.ConnectionString))
                {
                    var commmand = new SqlCommand(computedColSql, connection);
                    commmand.Parameters.Add("@Schema", SqlDbType.NVarChar, 400, "Schema").Value = schema;
                    commmand.Parameters.Add("@TableName", SqlDbType.NVarChar, 400, "TableName").Value = table;
                    commmand.CommandTimeout = QueryTimeOut;
                    connection.Open();

                    using (var reader = commmand.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Columns 0 to 2 give schema, table and column name for the lookup.
                            // Column 4 is appended rather than assigned, so several result rows
                            // for one column join in read order: "a+" then "b" give "a+b" after
                            // any existing text.
                            var row = DatabaseInfoBase.DatabaseDataSets.Fields.FindBySchemaNameTableNameName(reader.GetString(0), reader.GetString(1), reader.GetString(2));
                            row.ComputedText = row.ComputedText + reader.GetString(4);
                        }

                        reader.Close();
                    }

                    connection.Close();
                }
            }
        }
    }
}
