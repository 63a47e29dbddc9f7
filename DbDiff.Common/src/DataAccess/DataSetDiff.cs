using System;
using System.Data;

namespace DbDiff.Common.DataAccess
{
    /// <summary>
    /// The result of a comparison: Tables[0] "Diff" holds one row per compared object and
    /// Tables[1] "DiffDetails" one row per difference found inside an object. The table names are
    /// the ErrorMessageTables names, so the grids find their captions. The two tables are not
    /// related.
    /// </summary>
    public class DataSetDiff : DataSet
    {
        public DataSetDiff()
        {
            DataSetName = "DataSetDiff";
            dbDiff = new dbDiffDataTable();
            dbDiffDetails = new dbDiffDetailsDataTable();
            Tables.Add(dbDiff);
            Tables.Add(dbDiffDetails);
        }

        /// <summary>
        /// One row per compared object.
        /// </summary>
        public dbDiffDataTable dbDiff { get; private set; }

        /// <summary>
        /// One row per difference inside an object.
        /// </summary>
        public dbDiffDetailsDataTable dbDiffDetails { get; private set; }

        #region Diff

        /// <summary>
        /// Columns: SchemaName, Name, ObjectType (a DatabaseObjectTypes name), DifferentImageType,
        /// isCheckedLeft, isCheckedRight (the object exists on that side), Msg (a CompareMsg text),
        /// isDifferent (false for objects that differ or are missing, true for equal ones),
        /// SelectForCompare, ID.
        /// </summary>
        public class dbDiffDataTable : DataTable
        {
            public dbDiffDataTable()
                : base("Diff")
            {
                Columns.Add("SchemaName", typeof(string));
                Columns.Add("Name", typeof(string));
                Columns.Add("ObjectType", typeof(string));
                Columns.Add("DifferentImageType", typeof(int));
                Columns.Add("isCheckedLeft", typeof(bool));
                Columns.Add("isCheckedRight", typeof(bool));
                Columns.Add("Msg", typeof(string));
                Columns.Add("isDifferent", typeof(bool));
                Columns.Add("SelectForCompare", typeof(bool));
                Columns.Add("ID", typeof(int));
            }

            protected override Type GetRowType()
            {
                return typeof(dbDiffRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new dbDiffRow(builder);
            }
        }

        public class dbDiffRow : DataRow
        {
            internal dbDiffRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public string SchemaName { get { return Convert.ToString(this["SchemaName"]); } }

            public string Name { get { return Convert.ToString(this["Name"]); } }

            public string ObjectType { get { return Convert.ToString(this["ObjectType"]); } }

            public string Msg { get { return Convert.ToString(this["Msg"]); } }
        }

        #endregion

        #region DiffDetails

        /// <summary>
        /// Columns in the order of AdddbDiffDetailsRow: SchemaName, Name, FieldName, IndexName,
        /// MsgDetails, DetailsErrorType, ID, Value1, Value2, ObjectType.
        /// </summary>
        public class dbDiffDetailsDataTable : DataTable
        {
            public dbDiffDetailsDataTable()
                : base("DiffDetails")
            {
                Columns.Add("SchemaName", typeof(string));
                Columns.Add("Name", typeof(string));
                Columns.Add("FieldName", typeof(string));
                Columns.Add("IndexName", typeof(string));
                Columns.Add("MsgDetails", typeof(string));
                Columns.Add("DetailsErrorType", typeof(string));
                Columns.Add("ID", typeof(int));
                Columns.Add("Value1", typeof(string));
                Columns.Add("Value2", typeof(string));
                Columns.Add("ObjectType", typeof(string));
            }

            public dbDiffDetailsRow AdddbDiffDetailsRow(string SchemaName, string Name, string FieldName, string IndexName, string MsgDetails,
                                                        string DetailsErrorType, int ID, string Value1, string Value2, string ObjectType)
            {
                dbDiffDetailsRow row = (dbDiffDetailsRow)NewRow();
                row.ItemArray = new object[] { SchemaName, Name, FieldName, IndexName, MsgDetails, DetailsErrorType, ID, Value1, Value2, ObjectType };
                Rows.Add(row);
                return row;
            }

            protected override Type GetRowType()
            {
                return typeof(dbDiffDetailsRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new dbDiffDetailsRow(builder);
            }
        }

        public class dbDiffDetailsRow : DataRow
        {
            internal dbDiffDetailsRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public string SchemaName { get { return Convert.ToString(this["SchemaName"]); } }

            public string Name { get { return Convert.ToString(this["Name"]); } }

            public string FieldName { get { return Convert.ToString(this["FieldName"]); } }

            public string MsgDetails { get { return Convert.ToString(this["MsgDetails"]); } }

            public string ObjectType { get { return Convert.ToString(this["ObjectType"]); } }
        }

        #endregion
    }
}
