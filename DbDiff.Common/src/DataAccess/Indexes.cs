/*
 * Supplies the base class with the index query that dbObj builds for SqlVersion, under the dataset
 * name passed to the constructor.
 */
using System;
using System.Linq;
using DbDiff.Common.Helper;
using DbDiff.Common.DataAccess;
using DbDiff.Common.Model;

namespace DbDiff.Common.DataAccess
{
    public class Indexes : DatabaseInfoExtended
    {
        protected override string SqlCommandString()
        {
            return dbObj.GetSqlCommand(DatabaseObjectTypes.Index, SqlVersion);
        }

        public Indexes(string datasetName, DatabaseInfoBase dbObj) : base (datasetName, dbObj) { }
    }
}
