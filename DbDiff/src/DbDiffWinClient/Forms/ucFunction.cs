/*
 * User control that lists the function objects of one database. The base class is given the
 * Function object type. The list contents and the row count both come from the table in the
 * database's object DataSet whose name is the Function type's text.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using DbDiff.Common;
using DbDiff.DatabaseObject;


namespace DbDiff.DbDiffWinClient.Forms
{
    /// <summary>
    /// Summary description for ucFunction.
    /// </summary>
    public class ucFunction : ucExec
    {

        public ucFunction(DatabaseInfo data, string title)
            : base(data, title, dbObjectsTable.Function)
        {
            InitializeComponent();
            // Functions support filtering, but the filter panel starts hidden.
            this._hasFilter = true;
            this._isFilterVisible = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

        protected override void UpdateFormData()
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                lblHeader.Text = _title;
                if (_data != null)
                {
                    // When _data is null, only the header text is set and the list is left
                    // unchanged.
                    listControl.SetData(((DatabaseInfo)_data).DatabaseObjects.DbObj.dtObjects.Tables[dbObjectsTable.Function.ToString()], dbObjectsTable.Function);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        protected override int GetDataRowCount()
        {
            // Counts rows in the same table that UpdateFormData shows; unlike UpdateFormData, this
            // does not check _data for null.
            return ((DatabaseInfo)_data).DatabaseObjects.DbObj.dtObjects.Tables[dbObjectsTable.Function.ToString()].Rows.Count;
        }
    }
}
