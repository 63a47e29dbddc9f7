using DbDiff.Common.DataAccess;
using DbDiff.Common.Helper;
using DbDiff.Common.Model;

namespace DbDiff.Common.Comparer
{
    /// <summary>
    /// Compares the foreign keys of the current table. For each key present on both sides, its key
    /// rows are compared through fld.
    /// </summary>
    class CompareForeignStructure : CompareDataStructure
    {
        readonly CompareForeignKeyStructure fld;

        public CompareForeignStructure(DatabaseCompare databaseCompare, DatabaseObjectTypes objectType) : base(databaseCompare, objectType)
        {
            dv1Name = databaseCompare.DatabaseInfoBaseLeft.DatabaseDataSets.GetDataView(DatabaseDataSets.DtView.ForeignByTableName);
            dv1Key = databaseCompare.DatabaseInfoBaseLeft.DatabaseDataSets.GetDataView(DatabaseDataSets.DtView.ForeignByKey);
            dv2Name = databaseCompare.DatabaseInfoBaseRight.DatabaseDataSets.GetDataView(DatabaseDataSets.DtView.ForeignByTableName);
            dv2Key = databaseCompare.DatabaseInfoBaseRight.DatabaseDataSets.GetDataView(DatabaseDataSets.DtView.ForeignByKey);
            fld = new CompareForeignKeyStructure(databaseCompare, DatabaseObjectTypes.ForeignKey);
            compareIndex = DataRowCompareIndex.Foreign;
        }

        public override void CompareChildRows()
        {
            // cmp.CurrentField holds the matched foreign key name here. fld.Compare then
            // overwrites it with key values while it runs.
            string keys = fld.Compare(cmp.CurrentField);
            errorString += (errorString != string.Empty && keys != string.Empty ? "," : string.Empty) + keys;
        }
    }
}
