/*
 * Shows rule differences between two databases through ucExecDiff with the Rule kind.
 * UpdateFormData binds the list to the first Diff table, filtered to rule rows. GetDataRowCount
 * applies the same filter, so the layout counts exactly the rows the list shows.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using DbDiff.Common;
using DbDiff.DatabaseObject;
using DbDiff.Dataset;

namespace DbDiff.DbDiffWinClient.Forms
{
	/// <summary>
	/// Summary description for ucRuleDiff.
	/// </summary>
	public class ucRuleDiff : ucExecDiff
	{
		#region Constructor, Destructor
		public ucRuleDiff(DbDiff.DatabaseObject.Databases data, string title) : base (data, title, dbObjectsTable.Rule)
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
					// This builds the DataTable filter expression ObjectType = 'Rule', with the
					// value in single quotes.
					this.listControl.SetData(((Databases)(_data)).Diff.Tables[0], "ObjectType = '" + dbObjectsTable.Rule.ToString() + "'", dbObjectsTable.Rule);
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
			// This filter must match the one in UpdateFormData, or the splitter and details
			// visibility would not agree with the list.
			return (((Databases)(_data)).Diff.Tables[0]).Select("ObjectType = '" + dbObjectsTable.Rule.ToString() + "'").Length;
		}
		#endregion

	}
}
