/*
 * Supplies the base class with the foreign-key query that dbObj builds for SqlVersion, under the
 * dataset name passed in.
 */
using DbDiff.Common.Helper;
using DbDiff.Common.DataAccess;
using DbDiff.Common.Model;

namespace DbDiff.Common.DataAccess
{
    public class ForeignKeys : DatabaseInfoExtended
    {
        protected override string SqlCommandString()
        {
            return dbObj.GetSqlCommand(DatabaseObjectTypes.ForeignKey, SqlVersion);
        }

        public ForeignKeys(string datasetName, DatabaseInfoBase dbObj) : base(datasetName, dbObj) { }
    }
}
