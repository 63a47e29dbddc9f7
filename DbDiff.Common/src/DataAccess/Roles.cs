/*
 * Registers a roles dataset with the base class but returns an empty SQL command rather than
 * asking dbObj for one.
 */
using DbDiff.Common.Helper;
using DbDiff.Common.DataAccess;
using DbDiff.Common.Model;

namespace DbDiff.Common.DataAccess
{
    public class Roles : DatabaseInfoExtended
    {
        public Roles(string datasetName, DatabaseInfoBase dbObj)
            : base(datasetName, dbObj)
        {}

        protected override string SqlCommandString()
        {
            return string.Empty;
        }
    }
}
