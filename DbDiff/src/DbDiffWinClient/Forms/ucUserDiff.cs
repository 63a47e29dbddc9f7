using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DbDiff.Common;
using DbDiff.DatabaseObject;

namespace DbDiff.DbDiffWinClient.Forms
{
	/// <summary>
	/// Summary description for ucUserDiff.
	/// </summary>
	public class ucUserDiff : ucExecDiff
	{
		/// <summary>
		/// Lists the user rows of the shared diff result; the base is told the object kind so it
		/// can work with users.
		/// </summary>
		public ucUserDiff(Databases data, string title): base(data, title, dbObjectsTable.User)
		{
			//
			// Required for Windows.Forms Class Composition Designer support
			//
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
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

	    protected override void  UpdateFormData()
		{
			this.Cursor = Cursors.WaitCursor;
			try 
			{
				lblHeader.Text = _title;
				if (_data != null)
				{
					// The filter keeps only rows whose ObjectType equals the enum name, so it must
					// match the string the diff writes for users.
					listControl.SetData(((Databases)_data).Diff.Tables[0], "ObjectType = '" + dbObjectsTable.User.ToString() + "'", dbObjectsTable.User);
				}
			}
			catch(Exception ex)
			{
				 throw ex;
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		protected override int GetDataRowCount()
		{
			// Uses the same filter as the list, so the count always agrees with the rows shown.
			return ((Databases)_data).Diff.Tables[0].Select("ObjectType = '" + dbObjectsTable.User.ToString() + "'").Length;
		}
	}
}
