using System;
using System.ComponentModel;
using System.Windows.Forms;

using DbDiff;
using DbDiff.Common;
using DbDiff.DatabaseObject;
using DbDiff.Dataset;
using DbDiff.Exeptions;

namespace DbDiff.DbDiffWinClient.Forms
{
	public class ucExecDiff: ucDbItemDiffListDetails
	{
		#region Properties
		private dbObjectsTable _dbobjectsTable;
		#endregion

		#region Constructors, init methods

		/// <summary>
		/// Sets _data directly, skipping the Data setter's type check and its _customData
		/// assignment.
		/// </summary>
		public ucExecDiff(Databases data, string title, dbObjectsTable dbobjectsTable):base()
		{
			// This call is required by the Win Forms Designer.
			InitializeComponent();
			_data = data;
			Init(title, dbobjectsTable);	
		}

		public ucExecDiff(string title, dbObjectsTable dbobjectsTable):base()
		{
			// This call is required by the Win Forms Designer.
			InitializeComponent();
			Init(title, dbobjectsTable);	
		}

		public ucExecDiff(dbObjectsTable dbobjectsTable):base()
		{
			// This call is required by the Win Forms Designer.
			InitializeComponent();
			Init(string.Empty, dbobjectsTable);		
		}

		private void Init(string title, dbObjectsTable dbobjectsTable)
		{
			// This view always shows header, list and details; the filter stays hidden.
			_isHeaderVisible = true;
			_isListVisible = true;
			_isDetailsVisible = true;
			_isFilterVisible = false;

			_dbobjectsTable = dbobjectsTable;

			toolbar = null;
			contextMenu = null;
			commandMenu = null;
			_title = title;
		}

		#endregion

		#region Clean up methods

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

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

		#region Update form data methods

		protected override void UpdateDetailsFormData()
		{
			this.Cursor = Cursors.WaitCursor;					
	
						string colName = "Name";
						try
						{
							// _selectedRow may be null when nothing is selected; it is still
							// passed on to the details control.
							if(_selectedRow != null)
							{
								if(_selectedRow[colName] != null && _selectedRow[colName] != DBNull.Value)
									_selectedRow[colName].ToString();					
								if(_selectedRow["SchemaName"] != null && _selectedRow["SchemaName"] != DBNull.Value)
									_selectedRow["SchemaName"].ToString();					
							}

							// An existing ucExecDiffInfo in the panel is reused and
							// re-initialised, which keeps the panel's control in place.
							if(panelDetails.Controls.Count > 0 && panelDetails.Controls[0] is ucExecDiffInfo)
							{
								((ucExecDiffInfo)panelDetails.Controls[0]).Init(_selectedRow, (Databases)_data, true);					
							}
							else
							{
								// A new control only goes into the panel once UpdateDetailsView
								// finds panelDetails empty.
								detailsControl = new ucExecDiffInfo(_selectedRow, (Databases)_data, true, _dbobjectsTable);
							}
						}
						catch(Exception e) 
						{
							throw e;
						}
						finally
						{
							// The wait cursor is reset even when loading the details throws.
							this.Cursor = Cursors.Default;
						}
		}
		#endregion

		
	}
}
