/*
 * Lists every table of one database under a fixed "Tables" title and shows the selected table in a
 * UcTableInfo details pane. UpdateFormData lets the base class refresh first and then binds the
 * raw table list. GetDataRowCount counts that same table. On a selection change,
 * UpdateDetailsFormData re-initialises the UcTableInfo already in PanelDetails, or creates one.
 */
using System;
using System.Windows.Forms;
using DbDiff.Common.Helper;
using DbDiff.Common.Model;
using DbDiff.WinClient.Forms;

namespace DbDiff.WinClient.Forms.DbItems
{
    public class UcTable : UcDbItemListDetails
    {

        public UcTable(DatabaseInfo data)
        {
            InitializeComponent();
            Data = data;
            Init();
        }

        public UcTable()
        {
            InitializeComponent();
            Init();
        }

        private void Init()
        {

            HeaderVisible = true;

            _isListVisible = true;
            _isDetailsVisible = true;
            // Unlike UcExec, filtering is available here, but the filter panel starts hidden.
            _hasFilter = true;
            _isFilterVisible = false;

            Toolbar = null;
            CommandMenu = null;
            Title = "Tables";
        }




        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }






        protected override void UpdateFormData()
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                // The base class refresh runs first, and this override then binds only the table
                // list.
                base.UpdateFormData();

                // Without a database, the list is not rebound.
                if (Data != null)
                    listControl.SetData(Data.GetRawDatatable(DatabaseObjectTypes.Table), DatabaseObjectTypes.Table);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        protected override void UpdateDetailsFormData()
        {
            Cursor = Cursors.WaitCursor;
            {
                var schemaName = string.Empty;
                string tableName = string.Empty;
                // Raw table rows carry the table's name in TableName, the same column that
                // UcItemDetailsContainer searches.
                var columnName = "TableName";

                try
                {
                    if (_selectedRow != null)
                    {
                        if (_selectedRow[columnName] != null && _selectedRow[columnName] != DBNull.Value)
                            tableName = _selectedRow[columnName].ToString();
                        if (_selectedRow["SchemaName"] != null && _selectedRow["SchemaName"] != DBNull.Value)
                            schemaName = _selectedRow["SchemaName"].ToString();
                    }

                    const bool isSelected = true;

                    // Reuses the existing UcTableInfo, so a selection change only runs its Init
                    // again with the new row.
                    if (PanelDetails.Controls.Count > 0 && PanelDetails.Controls[0] is UcTableInfo)
                        ((UcTableInfo)PanelDetails.Controls[0]).Init(_selectedRow, Data, isSelected);
                    else
                        DetailsControl = new UcTableInfo(_selectedRow, Data, isSelected);
                }
                finally
                {
                    Cursor = Cursors.Default;
                }
            }
        }

        protected override int GetDataRowCount()
        {
            return Data.GetRawDatatable(DatabaseObjectTypes.Table).Rows.Count;
        }
    }
}
