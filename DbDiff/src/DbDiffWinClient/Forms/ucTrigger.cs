/*
 * Lists the triggers of one database, handing the Trigger kind to ucExec so the details script
 * triggers. UpdateFormData binds the list to the Trigger table of the object dataset.
 * GetDataRowCount counts the same table, which drives the list and details layout.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using DbDiff.Common;
using DbDiff.Dataset;
using DbDiff.DatabaseObject;

namespace DbDiff.DbDiffWinClient.Forms
{
	/// <summary>
	/// Summary description for ucTrigger.
	/// </summary>
	public class ucTrigger : ucExec
	{
		#region Constructor, Destructor
		public ucTrigger(DatabaseInfo data, string title) : base (data, title, dbObjectsTable.Trigger)
		{
			InitializeComponent();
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

		protected override void UpdateFormData()
		{
			this.Cursor=Cursors.WaitCursor;
			try
			{
				lblHeader.Text=_title;
				if (_data != null)
				{
					// Passing the Trigger kind lets row clicks carry that type to SelectListRow.
					this.listControl.SetData(((DbObjectsDs)((DatabaseInfo)_data).DatabaseObjects.DbObj.dtObjects).Tables[dbObjectsTable.Trigger.ToString()], dbObjectsTable.Trigger);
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

		protected override int GetDataRowCount()
		{
			// This must read the same table as UpdateFormData; _data has to be set before it is
			// called.
			return ((DbObjectsDs)((DatabaseInfo)_data).DatabaseObjects.DbObj.dtObjects).Tables[dbObjectsTable.Trigger.ToString()].Rows.Count;
		}
		#endregion
	}
}
