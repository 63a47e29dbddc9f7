/*
 * Supplies the base class with the Rule query that dbObj builds for SqlVersion, under the dataset
 * name passed to the constructor.
 */
using System.Data;
using DbDiff.Common.Helper;
using DbDiff.Common.DataAccess;
using DbDiff.Common.Model;

namespace DbDiff.Common.DataAccess
{
    public class Rule : DatabaseInfoExtended
    {
        public Rule(string datasetName, DatabaseInfoBase dbObj)
            : base (datasetName, dbObj)
        { }

        protected override string SqlCommandString()
        {
            return dbObj.GetSqlCommand(DatabaseObjectTypes.Rule, SqlVersion);
        }
    }
}
