using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using DbDiff.Common;

using DbDiff.DatabaseObject;
using DbDiff.Dataset;
namespace DbDiff.DbDiffWinClient.Forms
{
	/// <summary>
	/// Summary description for ucServerDiff.
	/// </summary>
	public class ucServerDiff : ucDbItemDiff
	{
        /// <summary>
        /// Builds the server-level diff view from a pair of databases; the header text is kept
        /// until UpdateFormData runs.
        /// </summary>
        public ucServerDiff(Databases data, string title) : base()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent(); 
            // Init runs before _data is assigned, so it must not read _data; it only sets up the
            // header and the details control.
            Init();
            _data = data;
            _title = title;
		}
        /// <summary>
        /// Server level has no toolbar or menus, so all three are cleared and only the properties
        /// pane is used.
        /// </summary>
        private void Init()
        {
            _isHeaderVisible = true;

            detailsControl = new ucItemDiffProperties();

            toolbar = null;
            contextMenu = null;
            commandMenu = null;
        }
        /// <summary>
        /// Both databases must already be loaded: this reads row 0 of each DbConfiguration table
        /// and fails if either table is empty.
        /// </summary>
        protected override void UpdateFormData()
        {
            lblHeader.Text = _title;

            ((ucItemDiffProperties)detailsControl).SetData(
                    ((DbObjectsDs)((Databases)_data).DatabaseLeft.DatabaseObjects.DbObj.dtObjects).Tables[dbObjectsTable.DbConfiguration.ToString()].Rows[0]
                    , ((DbObjectsDs)((Databases)_data).DatabaseRight.DatabaseObjects.DbObj.dtObjects).Tables[dbObjectsTable.DbConfiguration.ToString()].Rows[0]
                    , ((Databases)_data).Diff);

        }
        /// <summary>
        /// Does nothing when no details control has been created.
        /// </summary>
        public void SetData(DataRow data1, DataRow data2, DataSetDiff diff)
        {
            if (detailsControl != null)
            {
                ((ucItemDiffProperties)detailsControl).SetData(data1, data2, diff);
            }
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
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
