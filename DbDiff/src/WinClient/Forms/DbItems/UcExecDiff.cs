/*
 * Lists one kind of database object from a comparison of two databases. Its rows come from the
 * first table of the diff result, filtered to the chosen object type. Init stores that type in
 * dbobjectsTypes, and the type drives both the list filter and the details control. Selecting a
 * row shows it in a UcExecDiffInfo, which is reused from PanelDetails when one is already there.
 */
using System;
using System.Windows.Forms;
using DbDiff.Common.DataAccess;
using DbDiff.Common.Helper;
using DbDiff.Common.Model;


namespace DbDiff.WinClient.Forms.DbItems
{
    public class UcExecDiff : UcDbItemDiffListDetails
    {
        /// <summary>
        /// Looked up in DatabaseObjectDictionary.ObjectTypes to build the row filter. The
        /// parameterless and title-only constructors never assign it.
        /// </summary>
        private DatabaseObjectTypes dbobjectsTypes;

        public UcExecDiff(Databases data, string title, DatabaseObjectTypes dbobjectsTypes)
        {
            InitializeComponent();
            Data = data;
            Init(title, dbobjectsTypes);
        }

        public UcExecDiff(string title, DatabaseObjectTypes dbobjectsTypes)
        {
            InitializeComponent();
            Init(title, dbobjectsTypes);
        }

        public UcExecDiff(DatabaseObjectTypes dbobjectsTypes)
        {
            InitializeComponent();
            Init(string.Empty, dbobjectsTypes);
        }

        public UcExecDiff()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets only the title and skips Init, so neither the visibility flags nor the object type
        /// are set here.
        /// </summary>
        public UcExecDiff(string title)
        {
            InitializeComponent();
            Title = title;
        }


        private void Init(string title, DatabaseObjectTypes dbobjectsTypes)
        {

            HeaderVisible = true;

            _isListVisible = true;
            _isDetailsVisible = true;
            // Unlike UcExec, this Init does not assign _hasFilter, so it keeps the base class
            // value.
            _isFilterVisible = false;

            this.dbobjectsTypes = dbobjectsTypes;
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

        protected override void UpdateDetailsFormData()
        {
            Cursor = Cursors.WaitCursor;
            {
                var schemaName = string.Empty;
                var objectName = string.Empty;

                try
                {
                    if (_selectedRow != null)
                    {
                        if (_selectedRow["Name"] != null && _selectedRow["Name"] != DBNull.Value)
                            objectName = _selectedRow["Name"].ToString();
                        if (_selectedRow["SchemaName"] != null && _selectedRow["SchemaName"] != DBNull.Value)
                            schemaName = _selectedRow["SchemaName"].ToString();

                    }

                    const bool isSelected = true;

                    // An existing UcExecDiffInfo is re-initialised with the row and the comparison
                    // data only. The object type is passed only when a new one is built.
                    if (PanelDetails.Controls.Count > 0 && PanelDetails.Controls[0] is UcExecDiffInfo)
                        ((UcExecDiffInfo)PanelDetails.Controls[0]).Init(_selectedRow, Data, isSelected);
                    else
                        DetailsControl = new UcExecDiffInfo(_selectedRow, Data, isSelected, dbobjectsTypes);
                }
                finally
                {
                    Cursor = Cursors.Default;
                }
            }
        }


        protected override void UpdateFormData()
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                LblHeader.Text = Title;

                if (Data != null)
                {
                    // The filter reads ObjectType = '<text>', where the text is the dictionary
                    // entry for the chosen type. Rows of other kinds in the same diff table are
                    // left out of the list.
                    listControl.SetData(Data.Diff.Tables[0], string.Format("ObjectType = '{0}'",  DatabaseObjectDictionary.ObjectTypes[dbobjectsTypes]), dbobjectsTypes);
                }
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
    }
}
