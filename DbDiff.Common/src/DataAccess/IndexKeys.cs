/*
 * Supplies the base class with the IndexKey query that dbObj builds for SqlVersion; the Index
 * query comes from the Indexes class.
 */
using DbDiff.Common.Helper;
using DbDiff.Common.DataAccess;
using DbDiff.Common.Model;

namespace DbDiff.Common.DataAccess
{
    public class IndexKeys : DatabaseInfoExtended
    {
        protected override string SqlCommandString()
        {
            return dbObj.GetSqlCommand(DatabaseObjectTypes.IndexKey, SqlVersion);
        }

        public IndexKeys(string datasetName, DatabaseInfoBase dbObj) : base(datasetName, dbObj) { }
    }
}
