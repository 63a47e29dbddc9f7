using System;
using System.Collections;
using System.Data;

namespace DbDiff.Common.DataAccess
{
    /// <summary>
    /// The catalog of one database with the key views the comparers use and the row lookups the
    /// scripting classes use.
    /// </summary>
    [Serializable]
    public class DatabaseDataSets : DbObjectsDs
    {
        /// <summary>
        /// Key views: ...ByTableName finds the rows of one table (for the key tables, of one
        /// index or foreign key), ...ByKey finds one row by its whole primary key.
        /// </summary>
        public enum DtView
        {
            CheckByTableName,
            CheckByKey,
            ForeignByTableName,
            ForeignByKey,
            ForeignKeyByTableName,
            ForeignKeyByKey,
            AllIndexByTableName,
            AllIndexByKey,
            IndexKeyByTableName,
            IndexKeyByKey,
            FieldsByTableName,
            FieldsByKey
        }

        /// <summary>
        /// A new key view over the table of the given view kind.
        /// </summary>
        public DataViewDs GetDataView(DtView view)
        {
            switch (view)
            {
                case DtView.CheckByTableName:
                    return new DataViewDs(Check, string.Empty, DataViewDs.KeysType.Name);
                case DtView.CheckByKey:
                    return new DataViewDs(Check, string.Empty, DataViewDs.KeysType.Primary);
                case DtView.ForeignByTableName:
                    return new DataViewDs(Foreign, string.Empty, DataViewDs.KeysType.Name);
                case DtView.ForeignByKey:
                    return new DataViewDs(Foreign, string.Empty, DataViewDs.KeysType.Primary);
                case DtView.ForeignKeyByTableName:
                    return new DataViewDs(ForeignKey, string.Empty, DataViewDs.KeysType.ForeignName);
                case DtView.ForeignKeyByKey:
                    return new DataViewDs(ForeignKey, string.Empty, DataViewDs.KeysType.Primary);
                case DtView.AllIndexByTableName:
                    return new DataViewDs(Index, string.Empty, DataViewDs.KeysType.Name);
                case DtView.AllIndexByKey:
                    return new DataViewDs(Index, string.Empty, DataViewDs.KeysType.Primary);
                case DtView.IndexKeyByTableName:
                    return new DataViewDs(IndexKey, string.Empty, DataViewDs.KeysType.IndexName);
                case DtView.IndexKeyByKey:
                    return new DataViewDs(IndexKey, string.Empty, DataViewDs.KeysType.Primary);
                case DtView.FieldsByTableName:
                    return new DataViewDs(Fields, string.Empty, DataViewDs.KeysType.Name);
                default:
                    return new DataViewDs(Fields, string.Empty, DataViewDs.KeysType.Primary);
            }
        }

        /// <summary>
        /// Column pairs of one foreign key, in key order.
        /// </summary>
        public DataRowView[] GetForeignKeys(string schema, string table, string fkName)
        {
            return FindRows(ForeignKey, string.Empty, DataViewDs.KeysType.ForeignName, new SortForeignKeyByKeyNo(), schema, table, fkName);
        }

        /// <summary>
        /// Columns of one index, in key order.
        /// </summary>
        public DataRowView[] GetIndexKeys(string schema, string table, string indexName)
        {
            return FindRows(IndexKey, string.Empty, DataViewDs.KeysType.IndexName, new SortIndexKeyByKeyNo(), schema, table, indexName);
        }

        /// <summary>
        /// One check constraint, or all of the table when name is empty.
        /// </summary>
        public DataRowView[] GetCheckConstraints(string schema, string table, string name)
        {
            return FindRows(Check, string.Empty, name, new SortCheckById(), schema, table);
        }

        /// <summary>
        /// One column, or all columns of the table in column order when name is empty.
        /// </summary>
        public DataRowView[] GetField(string schema, string table, string name)
        {
            return FindRows(Fields, string.Empty, name, new SortFieldRowByColId(), schema, table);
        }

        /// <summary>
        /// One foreign key, or all of the table when fkName is empty.
        /// </summary>
        public DataRowView[] GetForeign(string schema, string table, string fkName)
        {
            return FindRows(Foreign, string.Empty, fkName, null, schema, table);
        }

        /// <summary>
        /// One index, or all of the table when indexName is empty. Primary key and unique
        /// constraints are left out: they are scripted inside the table.
        /// </summary>
        public DataRowView[] GetIndex(string schema, string table, string indexName)
        {
            return FindRows(Index, "IsConstraint = false", indexName, null, schema, table);
        }

        /// <summary>
        /// The primary key of the table (at most one row).
        /// </summary>
        public DataRowView[] GetPrimaryKey(string schema, string table)
        {
            return FindRows(Index, "IsPrimaryKey = true", string.Empty, null, schema, table);
        }

        /// <summary>
        /// One unique constraint, or all of the table when name is empty.
        /// </summary>
        public DataRowView[] GetUniqueKey(string schema, string table, string name)
        {
            return FindRows(Index, "IsConstraint = true AND IsUnique = true AND IsPrimaryKey = false", name, null, schema, table);
        }

        /// <summary>
        /// The user row, or null when the database has no such user.
        /// </summary>
        public UserRow GetUser(string name)
        {
            return User.FindByName(name);
        }

        private static DataRowView[] FindRows(DataTable table, string rowFilter, string name, IComparer sorter, string schema, string tableName)
        {
            return string.IsNullOrEmpty(name)
                ? FindRows(table, rowFilter, DataViewDs.KeysType.Name, sorter, schema, tableName)
                : FindRows(table, rowFilter, DataViewDs.KeysType.Primary, sorter, schema, tableName, name);
        }

        /// <summary>
        /// Rows matching the keys, ordered by the sorter. The sorters compare typed rows, so they
        /// are applied to the rows behind the views.
        /// </summary>
        private static DataRowView[] FindRows(DataTable table, string rowFilter, DataViewDs.KeysType keysType, IComparer sorter, params object[] keys)
        {
            var rows = new DataViewDs(table, rowFilter, keysType).FindRows(keys, false);
            if (sorter != null)
                Array.Sort(rows, (x, y) => sorter.Compare(x.Row, y.Row));
            return rows;
        }
    }
}
