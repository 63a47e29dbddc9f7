/*
 * Supplies the base class with the user-defined-type query that dbObj builds for the current
 * SqlVersion, under the dataset name given at construction.
 */
using DbDiff.Common.Helper;
using DbDiff.Common.DataAccess;
using DbDiff.Common.Model;

namespace DbDiff.Common.DataAccess
{
    public class DatabaseUserDefiniedTypes : DatabaseInfoExtended
    {
        public DatabaseUserDefiniedTypes(string datasetName, DatabaseInfoBase databaseInfoBase) : base(datasetName, databaseInfoBase) { }
        
        protected override string SqlCommandString()
        {
            return dbObj.GetSqlCommand(DatabaseObjectTypes.UDT, SqlVersion);
        }        
    }
}
