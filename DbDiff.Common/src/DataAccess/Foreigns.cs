/*
 * Supplies the base class with the query dbObj builds for DatabaseObjectTypes.Foreign at
 * SqlVersion, separate from the ForeignKey query.
 */
using DbDiff.Common.Helper;
using DbDiff.Common.DataAccess;
using DbDiff.Common.Model;

namespace DbDiff.Common.DataAccess
{
    public class Foreigns : DatabaseInfoExtended
    {
        protected override string SqlCommandString()
        {
            return dbObj.GetSqlCommand(DatabaseObjectTypes.Foreign, SqlVersion);
        }

        public Foreigns(string datasetName, DatabaseInfoBase dbObj) : base(datasetName, dbObj) { }
    }
}
