using DbDiff.Common.DataAccess;
using DbDiff.Common.Helper;
using DbDiff.Common.Model;

namespace DbDiff.Common.Comparer
{
    /// <summary>
    /// Compares the columns of the current table in both databases, matched by key. Each row is
    /// labelled by its Name column.
    /// </summary>
    public class CompareFieldStructure : CompareDataStructure
    {
        public CompareFieldStructure(DatabaseCompare databaseCompare, DatabaseObjectTypes objectType) : base(databaseCompare, objectType)
        {
            dv1Name = databaseCompare.DatabaseInfoBaseLeft.DatabaseDataSets.GetDataView(DatabaseDataSets.DtView.FieldsByTableName);
            dv1Key = databaseCompare.DatabaseInfoBaseLeft.DatabaseDataSets.GetDataView(DatabaseDataSets.DtView.FieldsByKey);
            dv2Name = databaseCompare.DatabaseInfoBaseRight.DatabaseDataSets.GetDataView(DatabaseDataSets.DtView.FieldsByTableName);
            dv2Key = databaseCompare.DatabaseInfoBaseRight.DatabaseDataSets.GetDataView(DatabaseDataSets.DtView.FieldsByKey);
            compareIndex = DataRowCompareIndex.Field;
        }

        /// <summary>
        /// Columns have nothing beneath them, so a match adds no child comparison.
        /// </summary>
        public override void CompareChildRows()
        {
        }
    }
}
