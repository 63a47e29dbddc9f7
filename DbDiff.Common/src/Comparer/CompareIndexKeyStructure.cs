using System.Data;
using DbDiff.Common.DataAccess;
using DbDiff.Common.Helper;
using DbDiff.Common.Model;

namespace DbDiff.Common.Comparer
{
    /// <summary>
    /// Compares the columns of one index, selected by indexName, for the current table. Each row is
    /// labelled by its ColumnName column.
    /// </summary>
    public class CompareIndexKeyStructure : CompareDataStructure
    {
        public CompareIndexKeyStructure(DatabaseCompare databaseCompare, DatabaseObjectTypes objectType) : base(databaseCompare, objectType)
        {
            dv1Name = databaseCompare.DatabaseInfoBaseLeft.DatabaseDataSets.GetDataView(DatabaseDataSets.DtView.IndexKeyByTableName);
            dv1Key = databaseCompare.DatabaseInfoBaseLeft.DatabaseDataSets.GetDataView(DatabaseDataSets.DtView.IndexKeyByKey);
            dv2Name = databaseCompare.DatabaseInfoBaseRight.DatabaseDataSets.GetDataView(DatabaseDataSets.DtView.IndexKeyByTableName);
            dv2Key = databaseCompare.DatabaseInfoBaseRight.DatabaseDataSets.GetDataView(DatabaseDataSets.DtView.IndexKeyByKey);
            compareIndex = DataRowCompareIndex.IndexKey;
        }

        /// <summary>
        /// Compare Index Keys
        /// </summary>
        /// <param name="currentIndexName"></param>
        /// <returns></returns>
        public virtual string Compare(string currentIndexName)
        {
            // indexName must be set before base.Compare, because both FindRows and the detail rows
            // read it.
            indexName = currentIndexName;
            return base.Compare();
        }

        protected override DataRowView[] FindRows(DataViewDs dv, bool sort)
        {
            // Keys are owner, table and index name in that order, and the name views must be keyed
            // the same way.
            string[] keys = { cmp.CurrentOwner, cmp.CurrentName, indexName };
            return dv.FindRows(keys, sort);
        }
    }
}
