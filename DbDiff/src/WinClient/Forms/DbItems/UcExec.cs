/*
 * Shows a header, a list of one kind of database object taken from a single database, and a
 * details pane for the selected row. The object kind given to the three-argument constructor picks
 * the raw table that UpdateFormData hands to listControl and that GetDataRowCount counts. When the
 * selection changes, UpdateDetailsFormData reuses the UcExecInfo already in PanelDetails if there
 * is one, or else creates a new one. Either way the control gets the selected row, the database
 * and the object kind.
 */
using System;
using System.Windows.Forms;
using DbDiff.Common.Helper;
using DbDiff.Common.Model;

namespace DbDiff.WinClient.Forms.DbItems
{
    public class UcExec : UcDbItemListDetails
    {
        /// <summary>
        /// Selects the raw table read by both UpdateFormData and GetDataRowCount. Only the
        /// three-argument constructor sets it, so the other constructors leave it at the enum's
        /// default value.
        /// </summary>
        protected DatabaseObjectTypes DatabaseObjectTypes { get; set; }

        public UcExec(DatabaseInfo data, string title, DatabaseObjectTypes databaseObjectTypes)
        {
            InitializeComponent();
            Data = data;
            DatabaseObjectTypes = databaseObjectTypes;
            Init(title);
        }

        /// <summary>
        /// Sets only the title and skips Init, so the header, list, details and filter flags keep
        /// whatever the base class gives them.
        /// </summary>
        public UcExec(string title)
        {
            InitializeComponent();
            Title = title;
        }

        public UcExec()
        {
            InitializeComponent();
            Init(string.Empty);
        }

        private void Init(string title)
        {

            HeaderVisible = true;

            // Shows the list and the details, and turns filtering off completely for this view.
            _isListVisible = true;
            _isDetailsVisible = true;
            _hasFilter = false;
            _isFilterVisible = false;

            Toolbar = null;
            CommandMenu = null;
            Title = title;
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
            // The cursor is restored in finally, so an exception while loading the table still
            // puts the default cursor back.
            Cursor = Cursors.WaitCursor;
            try
            {
                LblHeader.Text = Title;

                // With no database attached, only the header text changes and the list is left as
                // it is.
                if (Data != null)
                {
                    listControl.SetData(Data.GetRawDatatable(DatabaseObjectTypes), DatabaseObjectTypes);
                }
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        protected override int GetDataRowCount()
        {
            // Counts the same raw table that UpdateFormData binds, so the count matches the list
            // contents.
            return Data.GetRawDatatable(DatabaseObjectTypes).Rows.Count;
        }

        protected override void UpdateDetailsFormData()
        {
            Cursor = Cursors.WaitCursor;
            {
                string schemaName = string.Empty;
                string objectName = string.Empty;
                string columnName = "Name";
                 
                
                try
                {
                    if (_selectedRow != null)
                    {
                        // Reads SchemaName only when the row's table has that column, so tables
                        // without it leave schemaName empty instead of throwing.
                        if (_selectedRow[columnName] != null && _selectedRow[columnName] != DBNull.Value)
                            objectName = _selectedRow[columnName].ToString();
                        if (_selectedRow.Table.Columns.Contains("SchemaName") &&
                            _selectedRow["SchemaName"] != null && _selectedRow["SchemaName"] != DBNull.Value)
                            schemaName = _selectedRow["SchemaName"].ToString();
                    }

                    const bool isSelected = true;

                    // An existing UcExecInfo is re-initialised in place. Any other control in slot
                    // zero, or an empty panel, is replaced through DetailsControl.
                    if (PanelDetails.Controls.Count > 0 && PanelDetails.Controls[0] is UcExecInfo)
                        ((UcExecInfo) PanelDetails.Controls[0]).Init(_selectedRow, Data, isSelected,
                                                                     DatabaseObjectTypes);
                    else
                        DetailsControl = new UcExecInfo(_selectedRow, Data, isSelected, DatabaseObjectTypes);
                }
                finally
                {
                    Cursor = Cursors.Default;
                }
            }
        }
    }
}
