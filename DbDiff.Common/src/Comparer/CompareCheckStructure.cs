using DbDiff.Common.DataAccess;
using DbDiff.Common.Helper;
using DbDiff.Common.Model;

namespace DbDiff.Common.Comparer
{
    /// <summary>
    /// Compares the check constraints of the current table in both databases, matched by key. Each
    /// row is labelled by its Name column.
    /// </summary>
    public class CompareCheckStructure : CompareDataStructure
    {
        public CompareCheckStructure(DatabaseCompare databaseCompare, DatabaseObjectTypes objectType) : base(databaseCompare, objectType)
        {
            dv1Name = databaseCompare.DatabaseInfoBaseLeft.DatabaseDataSets.GetDataView(DatabaseDataSets.DtView.CheckByTableName);
            dv1Key = databaseCompare.DatabaseInfoBaseLeft.DatabaseDataSets.GetDataView(DatabaseDataSets.DtView.CheckByKey);
            dv2Name = databaseCompare.DatabaseInfoBaseRight.DatabaseDataSets.GetDataView(DatabaseDataSets.DtView.CheckByTableName);
            dv2Key = databaseCompare.DatabaseInfoBaseRight.DatabaseDataSets.GetDataView(DatabaseDataSets.DtView.CheckByKey);
            compareIndex = DataRowCompareIndex.Check;
        }

        /// <summary>
        /// Check constraints have nothing beneath them, so a match adds no child comparison.
        /// </summary>
        public override void CompareChildRows()
        {
        }
    }
}
