/*
 * Supplies the base class with the trigger query that dbObj builds for SqlVersion, under the
 * dataset name passed in.
 */
using DbDiff.Common.Helper;
using DbDiff.Common.DataAccess;
using DbDiff.Common.Model;

namespace DbDiff.Common.DataAccess
{
    public class Triggers : DatabaseInfoExtended
    {
        protected override string SqlCommandString()
        {
            return dbObj.GetSqlCommand(DatabaseObjectTypes.Trigger, SqlVersion);
        }

        public Triggers(string datasetName, DatabaseInfoBase dbObj) : base(datasetName, dbObj) { }
    }
}
