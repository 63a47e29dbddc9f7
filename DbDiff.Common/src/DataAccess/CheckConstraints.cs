/*
 * Supplies the base class with the check-constraint query that dbObj builds for the current
 * SqlVersion, under the dataset name passed in.
 */
using DbDiff.Common.Helper;
using DbDiff.Common.DataAccess;
using DbDiff.Common.Model;

namespace DbDiff.Common.DataAccess
{
    public class CheckConstraints : DatabaseInfoExtended
    {
        public CheckConstraints(string datasetName, DatabaseInfoBase dbObj)
            : base (datasetName, dbObj)
        { }

        protected override string SqlCommandString()
        {
            return dbObj.GetSqlCommand(DatabaseObjectTypes.Check, SqlVersion);
        }
    }
}
