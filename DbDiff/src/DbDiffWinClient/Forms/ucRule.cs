/*
 * Lists the rules of one database by passing the Rule kind to ucExec. UpdateFormData binds the
 * list to the Rule table of the object dataset. GetDataRowCount counts that table's rows, and the
 * base layout uses the count to decide whether the details appear.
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
	/// Summary description for ucRule.
	/// </summary>
	public class ucRule : ucExec
	{
		#region Constructor, Destructor
		public ucRule(DatabaseInfo data, string title) : base (data, title, dbObjectsTable.Rule)
		{
			InitializeComponent();
		}

		protected override void UpdateFormData()
		{
			this.Cursor=Cursors.WaitCursor;
			try
			{
				lblHeader.Text=_title;
				if (_data != null)
				{
					// Passing the Rule kind lets row clicks carry that type to SelectListRow.
					this.listControl.SetData(((DbObjectsDs)((DatabaseInfo)_data).DatabaseObjects.DbObj.dtObjects).Tables[dbObjectsTable.Rule.ToString()], dbObjectsTable.Rule);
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

		/// <summary>
		/// Reads _data without a null check, so data must be set before layout runs.
		/// </summary>
		protected override int GetDataRowCount()
		{
			return ((DbObjectsDs)((DatabaseInfo)_data).DatabaseObjects.DbObj.dtObjects).Tables[dbObjectsTable.Rule.ToString()].Rows.Count;
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#region VS.NET Generated Code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
		#endregion

	}
}
