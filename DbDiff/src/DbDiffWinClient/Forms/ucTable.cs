/*
 * Shows the tables of a database: the list is fed the dtTables table from a DatabaseInfo's
 * DbObjectsDs, and the details area shows a ucTableInfo for the selected row. Init sets the panel
 * and filter flags of ucDbItemListDetails, clears the toolbar and menus, and sets the title. The
 * overrides supply the list data, the details control and the row count.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using DbDiff.Dataset;
using DbDiff.Common;

using DbDiff.DatabaseObject;

namespace DbDiff.DbDiffWinClient.Forms
{
	/// <summary>
	/// Summary description for ucTable.
	/// </summary>
	public class ucTable : DbDiff.DbDiffWinClient.Forms.ucDbItemListDetails
	{
		#region Public methods	
		/// <summary>
		/// _data holds the DatabaseInfo that UpdateFormData, UpdateDetailsFormData and
		/// GetDataRowCount cast and read.
		/// </summary>
		public ucTable(DatabaseInfo data)
		{
			InitializeComponent();
			_data = data;
			Init();
		}

		public ucTable()
		{
			InitializeComponent();
			Init();
		}

		private void Init()
		{
			_isHeaderVisible = true;    // headerpanel   visible
			_isListVisible = true;     // listpanel     visible
			_isDetailsVisible = true;   // detailspanel  visible
			_hasFilter = true;
			// A filter is available but starts hidden.
			_isFilterVisible = false;
			this.toolbar = null;
			this.contextMenu = null;
			this.commandMenu = null;
			this._title = "Tables";
		}
		#endregion



		#region Dispose()		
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
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion

		#region Update Form Data
		protected override void UpdateFormData()
		{
			this.Cursor = Cursors.WaitCursor;
			try
			{
				base.UpdateFormData ();
				// Without a database the list is left as the base update set it.
				if (_data != null)
				{
					this.listControl.SetData(((DbObjectsDs)((DatabaseInfo)_data).DatabaseObjects.DbObj.dtObjects).Tables[dbObjectsTable.dtTables.ToString()], dbObjectsTable.dtTables);
				}
			}
			catch(Exception e)
			{
				throw e;
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		protected override void UpdateDetailsFormData()
		{
			#region Cursor
			this.Cursor = Cursors.WaitCursor;
			#endregion
			string tmpName = string.Empty;
			string tmpSchema = string.Empty;
			const string TABLENAMECOLUMN = "TableName";
			try
			{
				if(_selectedRow!=null)
				{
					if (_selectedRow[TABLENAMECOLUMN] != null && _selectedRow[TABLENAMECOLUMN] != System.DBNull.Value) 
					{
						tmpName = _selectedRow[TABLENAMECOLUMN].ToString();
					}
					if (_selectedRow["SchemaName"] != null && _selectedRow["SchemaName"] != System.DBNull.Value) 
					{
						tmpSchema = _selectedRow["SchemaName"].ToString();
					}

				}
				// An existing ucTableInfo in the details panel is re-initialised with the new row
				// rather than replaced; otherwise a new one is created and assigned to
				// detailsControl. _selectedRow is passed on even when it is null.
				if(this.panelDetails.Controls.Count>0 && this.panelDetails.Controls[0] is ucTableInfo)
				{
					((ucTableInfo)this.panelDetails.Controls[0]).Init(_selectedRow, (DatabaseInfo)_data, true);
				}
				else
				{
					this.detailsControl = new ucTableInfo(this._selectedRow, (DatabaseInfo)this._data,true);
				}
			}
			catch (Exception e)
			{
				throw e;
			}
			finally
			{
				#region Cursor
				this.Cursor = Cursors.Default;
				#endregion
			}
		}

		/// <summary>
		/// Reads the same dtTables table as UpdateFormData but has no null check, so it expects
		/// _data to hold a DatabaseInfo.
		/// </summary>
		protected override int GetDataRowCount()
		{
			return ((DbObjectsDs)((DatabaseInfo)_data).DatabaseObjects.DbObj.dtObjects).Tables[dbObjectsTable.dtTables.ToString()].Rows.Count;
		}
		#endregion Update Form Data
	}
}
