/*
 * Looks rows up in a DataTable through a DataView sorted on leading primary-key columns, and can
 * reorder the found rows with a comparer picked from the table's type name. Each constructor calls
 * InitKeys, which derives the sort string, key names and column ordinals from the primary key.
 * Searches first reapply this instance's NewRowFilter, because several wrappers can share one
 * DataView. GetRowKeysValue turns a row into key values in sort order for Find or FindRows.
 */
using System;
using System.Collections;
using System.Data;
using DbDiff.Common.Helper;

namespace DbDiff.Common.DataAccess
{
    /// <summary>
    /// Orders two rows by ascending Id; the three comparers below follow the same pattern on ColId
    /// or KeyNo.
    /// </summary>
    public class SortCheckById : IComparer
    {
        public int Compare(object x, object y)
        {
            return ((DbObjectsDs.CheckRow)x).Id.CompareTo(((DbObjectsDs.CheckRow)y).Id);
        }
    }

    public class SortFieldRowByColId : IComparer
    {
        public int Compare(object x, object y)
        {
            DbObjectsDs.FieldsRow row1 = (DbObjectsDs.FieldsRow)x;
            DbObjectsDs.FieldsRow row2 = (DbObjectsDs.FieldsRow)y;
            return row1.ColId.CompareTo(row2.ColId);
        }
    }

    public class SortForeignKeyByKeyNo : IComparer
    {
        public int Compare(object x, object y)
        {
            DbObjectsDs.ForeignKeyRow row1 = (DbObjectsDs.ForeignKeyRow)x;
            DbObjectsDs.ForeignKeyRow row2 = (DbObjectsDs.ForeignKeyRow)y;
            return row1.KeyNo.CompareTo(row2.KeyNo);
        }
    }

    public class SortIndexKeyByKeyNo : IComparer
    {
        public int Compare(object x, object y)
        {
            DbObjectsDs.IndexKeyRow row1 = (DbObjectsDs.IndexKeyRow)x;
            DbObjectsDs.IndexKeyRow row2 = (DbObjectsDs.IndexKeyRow)y;
            return row1.KeyNo.CompareTo(row2.KeyNo);
        }
    }

    public class DataViewDs
    {
        public enum KeysType
        {
            Primary,
            Name,
            IndexName,
            ForeignName
        }

        private readonly DataView dv;
        private string[] keysName;
        private int[] keysOrdinal;
        private IComparer sorter;

        public DataRowView this[int index] { get { return dv[index]; } }

        public int Lengt { get; private set; }

        /// <summary>
        /// Copied to the DataView by the next Find or FindRows call when it differs, so a change
        /// takes effect on the next search.
        /// </summary>
        public string NewRowFilter { get; set; }

        public string NewSort { get; private set; }

        private string BaseSort { get { return dv.Sort; } }

        // 取索引键名 
        private static string KeyNames(DataTable tbl, KeysType type)
        {
            string output = string.Empty;
            int len = tbl.PrimaryKey.Length;
            // Takes the first len primary-key columns: with a four-column key A,B,C,D, Name gives
            // "A,B", IndexName and ForeignName "A,B,C", Primary "A,B,C,D". The trailing comma is
            // cut off, so a table with no primary key leaves output empty and Substring throws
            // ArgumentOutOfRangeException; Name needs at least two key columns.
            switch (type)
            {
                case KeysType.Name:
                    len = 2;
                    break;
                case KeysType.Primary:
                    len = tbl.PrimaryKey.Length;
                    break;
                case KeysType.IndexName:
                    len = tbl.PrimaryKey.Length - 1;
                    break;
                case KeysType.ForeignName:
                    len = tbl.PrimaryKey.Length - 1;
                    break;
            }
            for (int i = 0; i < len; i++) output += string.Format("{0},", tbl.PrimaryKey[i].ColumnName);
            return output.Substring(0, output.Length - 1);
        }

        // 根据键的根个数确定键名
        public DataViewDs(DataTable tbl, string rowFilter, KeysType type)
        {
            NewSort = string.Empty;
            // 初始化索引键
            InitKeys(tbl, type);
            // InitKeys runs first so NewSort already holds the key columns that DataView.Find and
            // FindRows search on.
            dv = new DataView(tbl, rowFilter, NewSort, DataViewRowState.CurrentRows);
            NewRowFilter = rowFilter;
        }

        // 根据键的根个数确定键名
        public DataViewDs(DataTable tbl, string rowFilter, DataViewRowState rowState, KeysType type)
        {
            NewSort = string.Empty;
            // 初始化索引键1
            InitKeys(tbl, type);
            dv = new DataView(tbl, rowFilter, NewSort, rowState);
            NewRowFilter = rowFilter;
        }

        public DataViewDs(DataView dv, string rowFilter)
        {
            NewSort = string.Empty;
            this.dv = dv;
            NewRowFilter = rowFilter;
            // The passed view keeps its own Sort, so key values given to Find must follow that
            // sort even though NewSort lists every primary-key column.
            InitKeys(dv.Table, KeysType.Primary);
        }

        public DataViewDs(DataViewDs dvDs, string rowFilter)
        {
            NewSort = string.Empty;
            KeysType type = KeysType.Name;
            dv = dvDs.dv;
            NewRowFilter = rowFilter;
            // A shared view sorted on as many columns as the primary key uses all of them,
            // otherwise only the first two; a sort "A,B" over a four-column key gives Name.
            if (BaseSort.Split(new[] { ',' }).Length == dv.Table.PrimaryKey.Length) type = KeysType.Primary;
            InitKeys(dv.Table, type);
        }

        private void InitKeys(DataTable tbl, KeysType type)
        {
            // Chooses the comparer by the table class's runtime name; any other table gets null,
            // and FindRows then keeps view order.
            switch (tbl.GetType().Name)
            {
                case "tblForeignKeyRow":
                    sorter = new SortForeignKeyByKeyNo();
                    break;
                case "tblIndexKeyRow":
                    sorter = new SortIndexKeyByKeyNo();
                    break;
                case "tblFieldsRow":
                    sorter = new SortFieldRowByColId();
                    break;
                case "tblCheckRow":
                    sorter = new SortCheckById();
                    break;
                default:
                    sorter = null;
                    break;
            }
            NewSort = KeyNames(tbl, type);
            keysName = NewSort.Split(new[] { ',' });
            Lengt = keysName.Length;
            keysOrdinal = new int[Lengt];
            for (int i = 0; i < Lengt; i++) keysOrdinal[i] = tbl.Columns[keysName[i]].Ordinal;
        }

        /// <summary>
        /// The FindRows method returns an array of DataRowView objects. 
        /// It uses the RowFilter property on the DataView to limit which of the rows in a DataTable are returned.
        /// If you call FindRows on a DataView whose RowFilter is set to String.Empty, 
        /// FindRows returns all rows that match or exceed the sort. 
        /// If you call FindRows on a DataView whose RowFilter property is set to a non-empty string, 
        /// FindRows first applies the new RowFilter and then returns the resulting array of DataRowView objects.
        /// </summary>
        /// <param name="keys"></param>
        /// <param name="isSort"></param>
        /// <returns></returns>
        public DataRowView[] FindRows(object[] keys, bool isSort)
        {
            // The view may be shared with a DataViewDs holding another filter, so the filter is
            // reset before searching; comparing first avoids setting RowFilter again when it
            // already matches.
            if (dv.RowFilter != null)
                if (dv.RowFilter != NewRowFilter) dv.RowFilter = NewRowFilter;

            DataRowView[] rows = dv.FindRows(keys);

            if (isSort && sorter != null)
            {
                Array.Sort(rows, 0, rows.Length, sorter);
            }
            return rows;
        }

        /// <summary>
        /// default RowFilter 
        /// </summary>
        /// <param name="keys"></param>
        /// <param name="sorter">new IComparer</param>
        /// <returns></returns>
        public DataRowView[] FindRows(object[] keys, IComparer sorter)
        {
            // A sorter given here replaces the one from InitKeys; null keeps the view's order.
            if (dv.RowFilter != NewRowFilter) dv.RowFilter = NewRowFilter;

            DataRowView[] rows = dv.FindRows(keys);
            if (sorter != null)
            {
                Array.Sort(rows, 0, rows.Length, sorter);
            }
            return rows;
        }

        /// <summary>
        /// Returns the index of the first matching row in the filtered view, usable with the
        /// indexer, or -1 when none matches.
        /// </summary>
        public int Find(object[] keys)
        {
            if (dv != null && dv.RowFilter != NewRowFilter) dv.RowFilter = NewRowFilter;
            return dv.Find(keys);
        }

        public string[] GetKeysName()
        {
            // Returns the internal array itself, so changing its elements changes this object's
            // key names.
            return keysName;
        }

        public object[] GetRowKeysValue(DataRow row)
        {
            object[] keys = new object[Lengt];
            // Values come out in sort-column order, as Find and FindRows expect for a view keyed
            // the same way.
            for (int i = 0; i < Lengt; i++) keys[i] = row.ItemArray[keysOrdinal[i]];
            return keys;
        }

        public void Dispose()
        {
            // The DataView may be shared with DataViewDs objects built from this one or handed in
            // by the caller, so disposing it affects them too.
            dv.Dispose();
        }

    }
}
