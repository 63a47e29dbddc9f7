/*
 * Shows the properties of one database, with a fixed header title and a UcItemProperties control
 * in the details panel. ShowView in the base runs UpdateFormData, which passes the first row of
 * the database's raw Database table to that control, and then lays out the panels. SetData lets a
 * caller fill the same control from parallel name and value arrays instead.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using DbDiff.Common.Model;
using DbDiff.Common;
using DbDiff.WinClient.Forms;
using DbDiff.Common.Helper;

namespace DbDiff.WinClient.Forms.DbItems {
  public class UcDatabase : UcDbItem {

    #region Constructors ----------------------------
    public UcDatabase(DatabaseInfo data) : base() {
      InitializeComponent();

      this.Data = data;
      Init();
    }

    public UcDatabase() : base() {
      InitializeComponent();
      Init();
    }

    private void Init() {
      this.HeaderVisible = true;
      this.DetailsControl = new UcItemProperties(string.Empty);
      this.Toolbar = null;
      this.CommandMenu = null;
      this.Title = "Database properties";
    }
    #endregion Constructors -------------------------


    #region Service methods -------------------------
    /// <summary>
    /// Data must be set before ShowView, and Rows[0] throws if the table has no rows.
    /// </summary>
    protected override void UpdateFormData() {
      DataTable databaseTable = this.Data.GetRawDatatable(DatabaseObjectTypes.Database);
      this.LblHeader.Text = Title;
      ((UcItemProperties)this.DetailsControl).SetData(databaseTable.Rows[0]);
    }

	/// <summary>
	/// Does nothing without a details control; otherwise the cast relies on Init having installed a
	/// UcItemProperties.
	/// </summary>
	public void SetData(string[] names, string[] values) {
		if (DetailsControl != null) ((UcItemProperties)this.DetailsControl).SetData(names, values);
	}
    #endregion Service methods ----------------------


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
