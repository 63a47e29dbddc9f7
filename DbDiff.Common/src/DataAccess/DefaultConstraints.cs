/*
 * Supplies the base class with the default-constraint query that dbObj builds for SqlVersion,
 * under the given dataset name.
 */
using DbDiff.Common.Helper;
using DbDiff.Common.DataAccess;
using DbDiff.Common.Model;

namespace DbDiff.Common.DataAccess
{
    public class DefaultConstraints : DatabaseInfoExtended
    {
        public DefaultConstraints(string datasetName, DatabaseInfoBase dbObj) : base(datasetName, dbObj) { }
        protected override string SqlCommandString()
        {
            return dbObj.GetSqlCommand(DatabaseObjectTypes.DefaultCnst, SqlVersion);
        }
    }
}
