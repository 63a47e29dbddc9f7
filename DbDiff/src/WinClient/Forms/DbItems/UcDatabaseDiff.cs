/*
 * Shows database-level properties of two databases side by side with their differences. Data holds
 * both databases and the diff set. UpdateFormData, run by ShowView before layout, passes the first
 * Database row of the left and right raw tables and Data.Diff to a UcItemDiffProperties control.
 * SetData lets a caller supply the two rows and the diff directly.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using DbDiff.Common.Model;
using DbDiff.Common;
using DbDiff.WinClient.Forms;
using DbDiff.Common.DataAccess;
using DbDiff.Common.Helper;
namespace DbDiff.WinClient.Forms.DbItems {
  public class UcDatabaseDiff : UcDbItemDiff {

    #region Constructors --------------------------------
    /// <summary>
    /// Title is assigned last, and its setter throws ArgumentNullException on null, so a null title
    /// fails here after Init has run.
    /// </summary>
    public UcDatabaseDiff(Databases data, string title) : base() {
      InitializeComponent();
      Init();

      this.Data = data;
      this.Title = title;
    }
    
    private void Init() {
      this.HeaderVisible = true;
      this.DetailsControl = new UcItemDiffProperties();
      this.Toolbar = null;
      this.CommandMenu = null;
    }
    #endregion Constructors -----------------------------

    #region Service methods -----------------------------
    protected override void UpdateFormData() {
      this.LblHeader.Text = Title;
      ((UcItemDiffProperties)this.DetailsControl).SetData(Data.DatabaseLeft.GetRawDatatable(DatabaseObjectTypes.Database).Rows[0],
            Data.DatabaseRight.GetRawDatatable(DatabaseObjectTypes.Database).Rows[0], Data.Diff);
    }

	public void SetData(DataRow data1, DataRow data2, DataSetDiff diff) {
		if (DetailsControl != null) {
			((UcItemDiffProperties)this.DetailsControl).SetData(data1, data2, diff);
		}
	}
    #endregion Service methods --------------------------


    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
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
    }
    #endregion Component Designer generated code
  }
}
