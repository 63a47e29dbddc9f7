/*
 * Supplies the base class with the file-group query that dbObj builds for SqlVersion.
 */
using DbDiff.Common.Helper;
using DbDiff.Common.DataAccess;
using DbDiff.Common.Model;

namespace DbDiff.Common.DataAccess
{
    public class DatabaseFileGroup : DatabaseInfoExtended
    {

        /// <summary>
        /// The DatabaseInfoBase arrives by ref but is only forwarded to the base constructor.
        /// </summary>
        public DatabaseFileGroup(string datasetName, ref DatabaseInfoBase databaseInfoBase) : base (datasetName, databaseInfoBase){}
        protected override string SqlCommandString()
        {
            return dbObj.GetSqlCommand(DatabaseObjectTypes.FileGroup, SqlVersion, string.Empty);
        }
    }
}
