/*
 * Supplies the base class with the user query that dbObj builds for SqlVersion, under the dataset
 * name passed to the constructor.
 */
using DbDiff.Common.Helper;
using DbDiff.Common.DataAccess;
using DbDiff.Common.Model;

namespace DbDiff.Common.DataAccess
{
    public class User : DatabaseInfoExtended
    {
        public User(string datasetName, DatabaseInfoBase databaseInfoBase) : base (datasetName, databaseInfoBase) { }
       
        protected override string SqlCommandString()
        {
            return dbObj.GetSqlCommand(DatabaseObjectTypes.User, SqlVersion);
        }
    }
}
