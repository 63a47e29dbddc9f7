/*
 * Lists tables from a two-database comparison and shows the selected entry in a UcTableDiffInfo.
 * The rows are the diff result's first table, filtered to the table object type. UpdateFormData
 * and GetDataRowCount build the same ObjectType filter, so the count matches the rows listed.
 * InitializeComponent only names and positions panels inherited from the base class.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DbDiff.Common.DataAccess;
using DbDiff.Common.Helper;
using DbDiff.Common.Model;


namespace DbDiff.WinClient.Forms.DbItems
{
    public class UcTableDiff : UcDbItemDiffListDetails
    {

        public UcTableDiff(Databases data, string title)
        {
            InitializeComponent();
            Data = data;
            Init(title);
        }

        public UcTableDiff(string title)
        {
            InitializeComponent();
            Init(title);
        }

        public UcTableDiff()
        {
            InitializeComponent();
            Init(string.Empty);
        }


        private void Init(string title)
        {

            HeaderVisible = true;

            _isListVisible = true;
            _isDetailsVisible = true;
            // _hasFilter is not assigned here, so it keeps the base class value.
            _isFilterVisible = false;

            Toolbar = null;
            CommandMenu = null;
            Title = title;
        }

        protected override void UpdateDetailsFormData()
        {
            Cursor = Cursors.WaitCursor;
            {
                var schemaName = string.Empty;
                var tableName = string.Empty;
                // Diff rows carry the name in Name, whereas raw table rows in UcTable use
                // TableName.
                var columnName = "Name";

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

                    // Both paths pass false as the selection flag, whereas UcTable passes true.
                    if (PanelDetails.Controls.Count > 0 && PanelDetails.Controls[0] is UcTableDiffInfo)
                        ((UcTableDiffInfo)PanelDetails.Controls[0]).Init(_selectedRow, Data, false);
                    else
                        DetailsControl = new UcTableDiffInfo(_selectedRow, Data, false);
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
                    listControl.SetData(Data.Diff.Tables[0], string.Format("ObjectType = '{0}'", DatabaseObjectDictionary.ObjectTypes[DatabaseObjectTypes.Table]), DatabaseObjectTypes.Table);
                }
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        protected override int GetDataRowCount()
        {
            // Uses the same filter as UpdateFormData. Select scans the diff table again on every
            // call.
            return Data.Diff.Tables[0].Select(string.Format("ObjectType = '{0}'", DatabaseObjectDictionary.ObjectTypes[DatabaseObjectTypes.Table])).Length;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out inherited controls only: the list panel at y 80 with height 328, the splitter
        /// at 408, and details at 412 with height 188. The list and details panels are 760 wide, so
        /// the list sits above the details.
        /// </summary>
        private void InitializeComponent()
        {
            PanelHeader.SuspendLayout();
            SuspendLayout();
            // 
            // listControl
            // 
            listControl.Name = "listControl";
            // 
            // panelList
            // 
            panelList.Location = new System.Drawing.Point(0, 80);
            panelList.Name = "panelList";
            panelList.Size = new System.Drawing.Size(760, 328);
            // 
            // splitterListDetails
            // 
            splitterListDetails.Location = new System.Drawing.Point(0, 408);
            splitterListDetails.Name = "splitterListDetails";
            // 
            // panelFilter
            // 
            panelFilter.Name = "panelFilter";
            panelFilter.Size = new System.Drawing.Size(760, 56);
            // 
            // detailsControl
            // 
            DetailsControl.Name = "detailsControl";
            // 
            // panelHeader
            // 
            PanelHeader.Name = "panelHeader";
            // 
            // lblHeader
            // 
            LblHeader.Name = "lblHeader";
            // 
            // panelDetails
            // 
            PanelDetails.Location = new System.Drawing.Point(0, 412);
            PanelDetails.Name = "panelDetails";
            PanelDetails.Size = new System.Drawing.Size(760, 188);
            // 
            // UcTableDiff
            // 
            Name = "UcTableDiff";
            PanelHeader.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
