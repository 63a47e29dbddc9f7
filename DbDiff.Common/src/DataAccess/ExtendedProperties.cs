/*
 * Registers an extended-properties dataset with the base class but gives it an empty SQL command
 * instead of asking dbObj for one.
 */
using DbDiff.Common.Helper;
using DbDiff.Common.DataAccess;
using DbDiff.Common.Model;

namespace DbDiff.Common.DataAccess
{
    public class ExtendedProperties : DatabaseInfoExtended
    {
        public ExtendedProperties(string datasetName, DatabaseInfoBase dbObj)
            : base (datasetName, dbObj)
        {}

        protected override string SqlCommandString()
        {
            return string.Empty;
        }
    }
}
