/*
 * Supplies the base class with the Default-object query that dbObj builds for SqlVersion;
 * DefaultConstraints handles DefaultCnst separately.
 */
using DbDiff.Common.Helper;
using DbDiff.Common.DataAccess;
using DbDiff.Common.Model;

namespace DbDiff.Common.DataAccess
{
    public class Defaults : DatabaseInfoExtended
    {
        public Defaults(string datasetName, DatabaseInfoBase dbObj)
            : base (datasetName, dbObj)
        {
        }

        protected override string SqlCommandString()
        {
            return dbObj.GetSqlCommand(DatabaseObjectTypes.Default, SqlVersion);
        }
    }
}
