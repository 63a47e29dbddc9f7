using System.Data;
using DbDiff.Common.DataAccess;
using DbDiff.Common.Helper;
using DbDiff.Common.Model;

namespace DbDiff.Common.Comparer
{
    /// <summary>
    /// Compares the key rows of one foreign key, selected by indexName, for the current table. Each
    /// row is labelled by its Fkey column.
    /// </summary>
    sealed class CompareForeignKeyStructure : CompareDataStructure
    {
        public CompareForeignKeyStructure(DatabaseCompare databaseCompare, DatabaseObjectTypes objectType) : base(databaseCompare, objectType)
        {
            dv1Name = databaseCompare.DatabaseInfoBaseLeft.DatabaseDataSets.GetDataView(DatabaseDataSets.DtView.ForeignKeyByTableName);
            dv1Key = databaseCompare.DatabaseInfoBaseLeft.DatabaseDataSets.GetDataView(DatabaseDataSets.DtView.ForeignKeyByKey);
            dv2Name = databaseCompare.DatabaseInfoBaseRight.DatabaseDataSets.GetDataView(DatabaseDataSets.DtView.ForeignKeyByTableName);
            dv2Key = databaseCompare.DatabaseInfoBaseRight.DatabaseDataSets.GetDataView(DatabaseDataSets.DtView.ForeignKeyByKey);
            compareIndex = DataRowCompareIndex.ForeignKey;
        }

        /// <summary>
        /// Compare Foreign Keys
        /// </summary>
        /// <param name="foreignName"></param>
        /// <returns></returns>
        public string Compare(string foreignName)
        {
            // indexName must be set before base.Compare, because both FindRows and the detail rows
            // read it.
            indexName = foreignName;
            return base.Compare();
        }

        protected override DataRowView[] FindRows(DataViewDs dv, bool sort)
        {
            // The foreign key name is a third key, so the name views must be keyed on owner, table
            // and key name in that order.
            object[] keys = new object[] { cmp.CurrentOwner, cmp.CurrentName, indexName };
            return dv.FindRows(keys, sort);
        }
    }
}
