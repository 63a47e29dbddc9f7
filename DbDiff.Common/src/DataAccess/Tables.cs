/*
 * Supplies the base class with the table query that dbObj builds for SqlVersion, under the dataset
 * name passed in.
 */
using DbDiff.Common.Helper;
using DbDiff.Common.DataAccess;
using DbDiff.Common.Model;

namespace DbDiff.Common.DataAccess
{
    public class Tables : DatabaseInfoExtended
    {
        protected override string SqlCommandString()
        {
            return dbObj.GetSqlCommand(DatabaseObjectTypes.Table, SqlVersion);
        }

        public Tables(string datasetName, DatabaseInfoBase dbObj) : base(datasetName, dbObj) { }
    }
}
