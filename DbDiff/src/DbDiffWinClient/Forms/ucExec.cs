/*
 * List-and-details view for one kind of scripted object from a single database. Init turns on the
 * header, list and details, and turns off the filter, toolbar and menus. On each row selection,
 * UpdateDetailsFormData prepares a ucExecInfo for that row, the database and the object kind, so
 * the details show the object's script. Subclasses supply the list data and the row count.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using DbDiff.Common;
using DbDiff.DatabaseObject;
using DbDiff.Dataset;

namespace DbDiff.DbDiffWinClient.Forms
{
	/// <summary>
	/// Summary description for ucExec.
	/// </summary>
	public class ucExec : DbDiff.DbDiffWinClient.Forms.ucDbItemListDetails
	{
		#region Fields
		/// <summary>
		/// The object kind passed to ucExecInfo to choose which script to produce.
		/// </summary>
		private dbObjectsTable _dbobjectstable;
		#endregion

		#region Constructor, Destructor
		public ucExec(DatabaseInfo data, string title, dbObjectsTable dbobjectstable)
		{
			InitializeComponent();
			_data = data;
			_dbobjectstable = dbobjectstable;
			Init(title);
		}
		/// <summary>
		/// Without data, _data and _dbobjectstable keep their default values.
		/// </summary>
		public ucExec(string title)
		{
			InitializeComponent();
			Init(title);
		}
		public ucExec()
		{
			InitializeComponent();
			Init(String.Empty);
		}
		private void Init(string title)
		{
			_isHeaderVisible = true;
			_isListVisible = true;
			_isDetailsVisible = true;
			_hasFilter = false;
			_isFilterVisible = false;

			// No command buttons and toolbar
			toolbar = null;
			contextMenu = null;
			commandMenu = null;
			
			_title = title;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
		#region VS.NET Generated Code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		#region Protected Methods

		protected override void UpdateDetailsFormData()
		{
			// The finally block restores the cursor even when scripting throws.
			this.Cursor = Cursors.WaitCursor;
			string name = "Name";
			try
			{
				if (this._selectedRow != null)
				{
					string itemName = (_selectedRow[name] != null && _selectedRow[name] != DBNull.Value) ? _selectedRow[name].ToString() : String.Empty;
					string schemaName = (_selectedRow.Table.Columns.Contains("SchemaName") && _selectedRow["SchemaName"] != null  && _selectedRow["SchemaName"] != DBNull.Value) ? _selectedRow["SchemaName"].ToString() : String.Empty;
				}
				// A ucExecInfo already shown is reused through its public Init. Otherwise a new
				// one goes into detailsControl, which UpdateDetailsView adds only while the panel
				// is empty.
				if (this.panelDetails.Controls.Count > 0 && this.panelDetails.Controls[0] is ucExecInfo)
				{
					((ucExecInfo)this.panelDetails.Controls[0]).Init(this._selectedRow, (DatabaseInfo)_data, true, _dbobjectstable);
				}
				else
				{
					this.detailsControl = new ucExecInfo(this._selectedRow, (DatabaseInfo)_data, true, _dbobjectstable);
				}
			}
			catch (Exception x)
			{
				throw x;
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}
		#endregion

	}
}
