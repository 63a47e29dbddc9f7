using DbDiff.Common.DataAccess;
using DbDiff.Common.Helper;
using DbDiff.Common.Model;

namespace DbDiff.Common.Comparer
{
    /// <summary>
    /// Compares the foreign keys of the current table. For each key present on both sides, its key
    /// rows are compared through foreignKeys.
    /// </summary>
    class CompareForeignStructure : CompareDataStructure
    {
        readonly CompareForeignKeyStructure foreignKeys;

        public CompareForeignStructure(DatabaseCompare databaseCompare, DatabaseObjectTypes objectType) : base(databaseCompare, objectType)
        {
            dv1Name = databaseCompare.DatabaseInfoBaseLeft.DatabaseDataSets.GetDataView(DatabaseDataSets.DtView.ForeignByTableName);
            dv1Key = databaseCompare.DatabaseInfoBaseLeft.DatabaseDataSets.GetDataView(DatabaseDataSets.DtView.ForeignByKey);
            dv2Name = databaseCompare.DatabaseInfoBaseRight.DatabaseDataSets.GetDataView(DatabaseDataSets.DtView.ForeignByTableName);
            dv2Key = databaseCompare.DatabaseInfoBaseRight.DatabaseDataSets.GetDataView(DatabaseDataSets.DtView.ForeignByKey);
            foreignKeys = new CompareForeignKeyStructure(databaseCompare, DatabaseObjectTypes.ForeignKey);
            compareIndex = DataRowCompareIndex.Foreign;
        }

        public override void CompareChildRows()
        {
            // cmp.CurrentField holds the matched foreign key name here. foreignKeys.Compare then
            // overwrites it with key values while it runs.
            string keys = foreignKeys.Compare(cmp.CurrentField);
            errorString += (errorString != string.Empty && keys != string.Empty ? "," : string.Empty) + keys;
        }
    }
}
