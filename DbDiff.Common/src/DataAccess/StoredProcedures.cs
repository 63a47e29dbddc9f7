/*
 * Supplies the base class with the stored-procedure query that dbObj builds for the current
 * SqlVersion, under the dataset name passed to the constructor.
 */
using DbDiff.Common.Helper;
using DbDiff.Common.DataAccess;
using DbDiff.Common.Model;

namespace DbDiff.Common.DataAccess
{
    public class StoredProcedures : DatabaseInfoExtended
    {
        protected override string SqlCommandString()
        {
            return dbObj.GetSqlCommand(DatabaseObjectTypes.Procedure, SqlVersion);
        }

        public StoredProcedures(string datasetName, DatabaseInfoBase dbObj)
            : base(datasetName, dbObj)
        { }
    }
}
