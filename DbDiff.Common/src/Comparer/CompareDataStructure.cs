/*
 * Compares one kind of schema object for the table named by the shared DatabaseCompare's
 * CurrentOwner and CurrentName, reporting differences between the left (Db1) and right (Db2)
 * databases. Subclasses choose the four data views and the label column. Compare then runs
 * CompareLeft, which matches each left row by key and either compares it or reports it missing in
 * Db2, and CompareRight, which reports right rows with no left match. A matched row can trigger
 * CompareChildRows, where a subclass runs a nested comparer for the parts of that object. Results
 * go both into the returned comma-separated text and into detail rows of cmp.Diff.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DbDiff.Common.DataAccess;
using DbDiff.Common.Helper;
using DbDiff.Common.Model;
using System.Data;

namespace DbDiff.Common.Comparer
{
    /// <summary>
    /// Abstract base class for comparing specific database structures
    /// </summary>
    public abstract class CompareDataStructure
    {
        protected readonly DatabaseObjectTypes objectType;
        /// <summary>
        /// Position in each row's ItemArray whose value labels the row in messages and becomes
        /// cmp.CurrentField; each subclass constructor sets it.
        /// </summary>
        protected DataRowCompareIndex compareIndex;
        protected readonly DatabaseCompare cmp = null;
        /// <summary>
        /// Messages joined by commas; Compare clears it, and text from child comparers is appended
        /// to it.
        /// </summary>
        protected string errorString = string.Empty;
        protected readonly DataRowCompare drCmp = null;
        protected DataViewDs dv1Name = null;
        protected DataViewDs dv2Name = null;
        protected DataViewDs dv1Key = null;
        protected DataViewDs dv2Key = null;
        /// <summary>
        /// Extra lookup key that nested comparers use to pick one index or foreign key; it stays
        /// empty for top-level comparers.
        /// </summary>
        protected string indexName = string.Empty;

        public CompareDataStructure(DatabaseCompare databaseCompare, DatabaseObjectTypes objectType)
        {
            cmp = databaseCompare;
            this.objectType = objectType;
            drCmp = new DataRowCompare(cmp.ErrorMessageTables, cmp.Diff, cmp.DatabaseInfoBaseLeft, cmp.RegMatch);
        }

        /// <summary>
        /// Looks up rows by current owner and table name in that order, so the view must be sorted
        /// on those two columns first; subclasses override this to add indexName as a third key.
        /// </summary>
        protected virtual DataRowView[] FindRows(DataViewDs dv, bool isSort)
        {
            object[] keys = new object[] { cmp.CurrentOwner, cmp.CurrentName };
            return dv.FindRows(keys, isSort);
        }

        /// <summary>
        /// Writes one detail row for the current owner, table, field and indexName, tagged with
        /// this objectType. Value1/Value2 say whether the row exists in Db1/Db2.
        /// </summary>
        private void AddDiff(string missingMsg)
        {
            cmp.Diff.dbDiffDetails.AdddbDiffDetailsRow(cmp.CurrentOwner, cmp.CurrentName, cmp.CurrentField, indexName, missingMsg,
                                                   missingMsg, cmp.ObjectID, (missingMsg == CompareMsg.MsgDb2Missing).ToString(), (missingMsg == CompareMsg.MsgDb1Missing).ToString(), this.objectType.ToString());
        }

        public virtual void CompareChildRows()
        {
        }

        /// <summary>
        /// Compare two databases. Startpointof diff-algorithm
        /// </summary>
        public virtual void CompareLeft()
        {
            DataRowView[] rowsCollection = this.FindRows(dv1Name, false);

            if (rowsCollection.Length <= 0)
            {
                return;
            }

            foreach (DataRowView rowView in rowsCollection)
            {
                // CurrentField is shared through cmp and read by CompareRow, AddDiff and
                // CompareChildRows, so it must be set before any of them runs.
                cmp.CurrentField = Convert.ToString(rowView.Row.ItemArray[(int)compareIndex]);

                // Key values are taken in the left key view's column order and looked up in the
                // right key view, so both views must be keyed on the same columns; -1 means the
                // right side has no such row.
                int indexRight = dv2Key.Find(dv1Key.GetRowKeysValue(rowView.Row));

                if (indexRight != -1)
                {
                    string ret = drCmp.CompareRow(rowView.Row, dv2Key[indexRight].Row, this.objectType, (int)compareIndex, cmp.CurrentOwner, cmp.CurrentName, cmp.CurrentField, indexName, cmp.ObjectID);

                    // An empty result means the rows match and nothing is added; otherwise, with
                    // errorString empty and ret "x", the text becomes "Field:A x", and a second
                    // difference "y" on B makes it "Field:A x,Field:B y".
                    if (ret.Length != 0)
                    {
                        errorString += (errorString != string.Empty ? "," : string.Empty) + string.Format("Field:{0} ", cmp.CurrentField) + ret;
                    }

                    // Children run only for matched rows, after this row's own message has been
                    // appended.
                    this.CompareChildRows();
                }
                else
                {
                    errorString += (errorString != string.Empty ? "," : string.Empty) + string.Format("Field missing(Db2):{0}", cmp.CurrentField);
                    this.AddDiff(CompareMsg.MsgDb2Missing);
                }
            }
        }

        /// <summary>
        /// Find equal object in both databases
        /// </summary>
        public virtual void CompareRight()
        {
            DataRowView[] rowsCollection = this.FindRows(dv2Name, false);

            if (rowsCollection.Length <= 0)
            {
                return;
            }

            // Rows present on both sides were handled in CompareLeft, so only right rows whose key
            // is absent from the left key view are taken; the filter runs lazily as the loop walks
            // it.
            IEnumerable<DataRowView> missingRows = rowsCollection.Where(t => dv1Key.Find(dv2Key.GetRowKeysValue(t.Row)) == -1);

            foreach (var rowView in missingRows)
            {
                cmp.CurrentField = Convert.ToString(rowView.Row.ItemArray[(int)compareIndex]);
                errorString += (errorString != string.Empty ? "," : string.Empty) + string.Format("Field missing(Db1):{0}", cmp.CurrentField);
                this.AddDiff(CompareMsg.MsgDb1Missing);
            }
        }

        /// <summary>
        /// Compare everything
        /// </summary>
        /// <returns></returns>
        public virtual string Compare()
        {
            // Left runs first, so messages about matched rows come before the missing-in-Db1
            // entries. Each call starts a new message list, as child comparers are called once per
            // matched row.
            errorString = string.Empty;
            this.CompareLeft();
            this.CompareRight();
            return errorString;
        }
    }
}
