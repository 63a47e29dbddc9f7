/*
 * Compares the indexes of the current table, matched by key. For each index found in both
 * databases, its columns are compared by Fields and that text is appended to this comparer's
 * messages.
 */
using DbDiff.Common.DataAccess;
using DbDiff.Common.Helper;
using DbDiff.Common.Model;

namespace DbDiff.Common.Comparer
{
    public class CompareIndexStructure : CompareDataStructure
    {
        /// <summary>
        /// Built with the IndexKey object type, so its detail rows are tagged apart from the index
        /// rows.
        /// </summary>
        public readonly CompareIndexKeyStructure Fields;

        public CompareIndexStructure(DatabaseCompare databaseCompare, DatabaseObjectTypes objectType) : base(databaseCompare, objectType)
        {
            dv1Name = databaseCompare.DatabaseInfoBaseLeft.DatabaseDataSets.GetDataView(DatabaseDataSets.DtView.AllIndexByTableName);
            dv1Key = databaseCompare.DatabaseInfoBaseLeft.DatabaseDataSets.GetDataView(DatabaseDataSets.DtView.AllIndexByKey);
            dv2Name = databaseCompare.DatabaseInfoBaseRight.DatabaseDataSets.GetDataView(DatabaseDataSets.DtView.AllIndexByTableName);
            dv2Key = databaseCompare.DatabaseInfoBaseRight.DatabaseDataSets.GetDataView(DatabaseDataSets.DtView.AllIndexByKey);
            Fields = new CompareIndexKeyStructure(databaseCompare, DatabaseObjectTypes.IndexKey);
            compareIndex = DataRowCompareIndex.Index;
        }

        public override void CompareChildRows()
        {
            // cmp.CurrentField holds the matched index name here; Fields.Compare takes it as
            // indexName and overwrites CurrentField while it runs.
            string fields = Fields.Compare(cmp.CurrentField);
            // A comma is added only when both texts are non-empty.
            errorString += (errorString != string.Empty && fields != string.Empty ? "," : string.Empty) + fields;
        }
    }
}
