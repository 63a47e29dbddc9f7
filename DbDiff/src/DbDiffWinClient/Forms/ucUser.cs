/*
 * Lists the users of a single database. UpdateFormData sets the header and passes listControl the
 * DataTable in the DatabaseInfo's object dataset that is named after dbObjectsTable.Users.
 * GetDataRowCount counts the rows of that same table, so the count matches what the list shows.
 */
#region

using System;
using System.Windows.Forms;
using DbDiff.Common;
using DbDiff.DatabaseObject;

#endregion

namespace DbDiff.DbDiffWinClient.Forms
{
    public class ucUser : ucExec
    {
        public ucUser(DatabaseInfo data, string title)
            : base(data, title, dbObjectsTable.Users)
        {
            InitializeComponent();
        }

        protected override void UpdateFormData()
        {
            Cursor = Cursors.WaitCursor;

            try
            {
                lblHeader.Text = _title;

                // When there is no data, only the header text is set and the list is left
                // unchanged.
                if (_data != null)
                {
                    listControl.SetData(
                        ((DatabaseInfo)_data).DatabaseObjects.DbObj.dtObjects.Tables[
                            dbObjectsTable.Users.ToString()],
                        dbObjectsTable.Users);
                }
            }
            catch (Exception ee)
            {
                throw ee;
            }
            finally
            {
                // Resetting the cursor in finally restores it even when SetData throws.
                Cursor = Cursors.Default;
            }
        }

        protected override int GetDataRowCount()
        {
            // The table is found by the enum's name, so the dataset must hold a table with exactly
            // that name.
            return ((DatabaseInfo)_data).DatabaseObjects.DbObj.dtObjects.Tables[
                dbObjectsTable.Users.ToString()].Rows.Count;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
