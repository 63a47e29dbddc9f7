/*
 * Supplies the base class with the function query that dbObj builds for SqlVersion, under the
 * dataset name passed in.
 */
using DbDiff.Common.Helper;
using DbDiff.Common.DataAccess;
using DbDiff.Common.Model;

namespace DbDiff.Common.DataAccess
{
    public class Functions : DatabaseInfoExtended
    {
        protected override string SqlCommandString()
        {
            return dbObj.GetSqlCommand(DatabaseObjectTypes.Function, SqlVersion);
        }

        public Functions(string datasetName, DatabaseInfoBase dbObj) : base(datasetName, dbObj) { }
    }
}
