using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DbDiff.Common;
using DbDiff.DatabaseObject;

namespace DbDiff.DbDiffWinClient.Forms
{
	/// <summary>
	/// Summary description for ucProcedureDiff.
	/// </summary>
	public class ucProcedureDiff : ucExecDiff
	{

	    /// <summary>
	    /// Lists the procedure rows of the shared diff result; the base is told the object kind so
	    /// it can work with procedures.
	    /// </summary>
	    public ucProcedureDiff(Databases data, string title): base(data, title, dbObjectsTable.Procedure)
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
					// Only rows whose ObjectType equals the enum name are shown, so renaming the
					// enum member hides every procedure row.
					listControl.SetData(((Databases)_data).Diff.Tables[0], "ObjectType = '" + dbObjectsTable.Procedure.ToString() + "'", dbObjectsTable.Procedure);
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
			// Same filter as the list, so this count matches the rows on screen; a null diff
			// throws here.
			return ((Databases)_data).Diff.Tables[0].Select("ObjectType = '" + dbObjectsTable.Procedure.ToString() + "'").Length;
		}
	}
}
