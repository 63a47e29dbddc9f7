using System;
using System.ComponentModel;
using System.Windows.Forms;

using DbDiff.Common;
using DbDiff.Dataset;

using DbDiff.DatabaseObject;

namespace DbDiff.DbDiffWinClient.Forms
{
	/// <summary>
	/// Summary description for ucProcedure.
	/// </summary>
	public class ucProcedure : ucExec
	{
		public ucProcedure(DatabaseInfo data, string title) : base(data, title, dbObjectsTable.DbStoredProcedure)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent(); 
		}

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion
        /// <summary>
        /// Lists the stored procedure table of a single database and shows the wait cursor until
        /// done, even on failure.
        /// </summary>
        protected override void UpdateFormData()
        {
            this.Cursor = Cursors.WaitCursor;

            try
            {
                lblHeader.Text = _title;

                if (_data != null)
                {
                    listControl.SetData(((DbObjectsDs)((DatabaseInfo)_data).DatabaseObjects.DbObj.dtObjects).Tables[dbObjectsTable.DbStoredProcedure.ToString()], dbObjectsTable.DbStoredProcedure);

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

        /// <summary>
        /// Counts every row of the stored procedure table, since that table is listed unfiltered.
        /// </summary>
        protected override int GetDataRowCount()
        {
            return ((DbObjectsDs)((DatabaseInfo)_data).DatabaseObjects.DbObj.dtObjects).Tables[dbObjectsTable.DbStoredProcedure.ToString()].Rows.Count;
        }

    }
}
