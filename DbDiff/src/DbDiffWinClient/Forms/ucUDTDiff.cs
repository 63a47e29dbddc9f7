using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using DbDiff.Common;

using DbDiff.DatabaseObject;
using DbDiff.Dataset;

namespace DbDiff.DbDiffWinClient.Forms
{
	/// <summary>
	/// Summary description for ucUDTDiff.
	/// </summary>
	public class ucUDTDiff : ucExecDiff
	{
		public ucUDTDiff(Databases data, string title) : base(data, title, dbObjectsTable.DbUDT)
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
        /// Lists only Diff rows whose ObjectType matches DbUDT, and shows the wait cursor until
        /// done, even on failure.
        /// </summary>
        protected override void UpdateFormData()
        {
            this.Cursor = Cursors.WaitCursor;

            try
            {
                lblHeader.Text = _title;

                // With no data, only the header is updated and the list keeps its previous
                // contents.
                if (_data != null)
                {
                    listControl.SetData(((Databases)_data).Diff.Tables[0]
                        , "ObjectType = '" + dbObjectsTable.DbUDT.ToString() + "'"
                        , dbObjectsTable.DbUDT);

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
        /// Must use the same ObjectType filter as UpdateFormData so the count matches the listed
        /// rows.
        /// </summary>
        protected override int GetDataRowCount()
        {
            return ((Databases)_data).Diff.Tables[0].Select("ObjectType = '" + dbObjectsTable.DbUDT.ToString() + "'").Length;
        }
    }
}
