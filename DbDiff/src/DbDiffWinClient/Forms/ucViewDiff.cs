/*
 * Lists the views that differ between two compared databases. The first table of Databases.Diff
 * holds difference rows for every object type. UpdateFormData hands that table to listControl with
 * a row filter on ObjectType. GetDataRowCount counts rows with the same filter, so the count and
 * the list stay in step.
 */
#region

using System;
using System.Windows.Forms;
using DbDiff.Common;
using DbDiff.DatabaseObject;

#endregion

namespace DbDiff.DbDiffWinClient.Forms
{
    public class ucViewDiff : ucExecDiff
    {
        public ucViewDiff(Databases data, string title)
            : base(data, title, dbObjectsTable.ViewsDiff)
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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

        /// <summary>
        /// Updates the form data.
        /// </summary>
        protected override void UpdateFormData()
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                lblHeader.Text = _title;
                if (_data != null)
                {
                    // The filter is built from the enum name, so ViewsDiff gives the expression
                    // ObjectType = 'ViewsDiff', and only rows whose ObjectType column holds that
                    // exact text are shown.
                    listControl.SetData(((Databases)_data).Diff.Tables[0],
                        "ObjectType = '" + dbObjectsTable.ViewsDiff.ToString() + "'",
                        dbObjectsTable.ViewsDiff);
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

        /// <summary>
        /// Returns the count of data records. Based on this value the proper title bar gets updated.
        /// </summary>
        protected override int GetDataRowCount()
        {
            // DataTable.Select returns the matching rows as an array, so a Diff table with no view
            // rows gives 0.
            return ((Databases)_data).Diff.Tables[0].Select(
                "ObjectType = '" + dbObjectsTable.ViewsDiff.ToString() + "'").Length;
        }
    }
}
