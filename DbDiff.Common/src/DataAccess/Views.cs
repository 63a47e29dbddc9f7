/*
 * Supplies the base class with the view query that dbObj builds for SqlVersion, under the dataset
 * name passed in.
 */
using DbDiff.Common.Helper;
using DbDiff.Common.DataAccess;
using DbDiff.Common.Model;

namespace DbDiff.Common.DataAccess
{
    public class Views : DatabaseInfoExtended
    {
        protected override string SqlCommandString()
        {
            return dbObj.GetSqlCommand(DatabaseObjectTypes.View, SqlVersion);
        }

        public Views(string datasetName, DatabaseInfoBase dbObj) : base(datasetName, dbObj) { }
    }
}
