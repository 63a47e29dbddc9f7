/*
 * Shows the properties of two compared databases side by side, together with their differences.
 * The constructor builds the control, lets Init swap in a ucItemDiffProperties details control
 * with no toolbar or menus, and then stores the Databases pair and the title. UpdateFormData sets
 * the header and passes the first Database row from each side, plus Diff, to that details control.
 */
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using DbDiff.Common;
using DbDiff.Dataset;
using DbDiff.DatabaseObject;

namespace DbDiff.DbDiffWinClient.Forms
{
	/// <summary>
	/// Summary description for ucDatabaseDiff.
	/// </summary>
	public class ucDatabaseDiff : ucDbItemDiff
	{
		#region Constructor, Destructor
		public ucDatabaseDiff(DatabaseObject.Databases data, string title)
		{
			InitializeComponent();
			Init();
			_data = data;
			_title = title;
		}

		private void Init()
		{
			_isHeaderVisible = true;
			// The cast in UpdateFormData and SetData depends on this exact details control type.
			detailsControl = new ucItemDiffProperties();

			// No Command buttons
			toolbar = null;
			contextMenu = null;
			commandMenu = null;
		}

		/// <summary>
		/// Both sides' Database tables must hold at least one row, because Rows[0] is read from
		/// each.
		/// </summary>
		protected override void UpdateFormData()
		{
			this.lblHeader.Text = _title;
			((ucItemDiffProperties)detailsControl).SetData(((DbObjectsDs)((Databases)_data).DatabaseLeft.DatabaseObjects.DbObj.dtObjects).Tables[dbObjectsTable.Database.ToString()].Rows[0], ((DbObjectsDs)((Databases)_data).DatabaseRight.DatabaseObjects.DbObj.dtObjects).Tables[dbObjectsTable.Database.ToString()].Rows[0], ((Databases)_data).Diff);
		}
		/// <summary>
		/// Lets a caller supply the two rows directly; it does nothing when there is no details
		/// control.
		/// </summary>
		public void SetData(DataRow data1, DataRow data2, DataSetDiff diff)
		{
			if (detailsControl != null)
			{
				((ucItemDiffProperties)detailsControl).SetData(data1, data2, diff);
			}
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
	}
}
