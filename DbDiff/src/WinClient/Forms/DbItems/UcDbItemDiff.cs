using System.ComponentModel;
using System.Windows.Forms;
using DbDiff.Common.Model;
using DbDiff.WinClient.Forms;
using DbDiff.Common;

namespace DbDiff.WinClient.Forms.DbItems {
  /// <summary>
  /// Diff view bound to a pair of databases. It can show two details controls side by side.
  /// </summary>
  public class UcDbItemDiff : UcDbItemBase {

    //constructors
    public UcDbItemDiff() {
      // This call is required by the Windows.Forms Designer.
      InitializeComponent();
      this.DetailsControl2 = null;
    }

    #region Properties ------------------------------------------------------------
    /// <summary>
    /// Declared without override, so it hides the base Data. Code typed as UcDbItemBase still reads
    /// the base DatabaseInfo value.
    /// </summary>
    public Databases Data {
      get {
        return this._data;
      }
      set {
        this._data = value;
      }
    }

    protected UserControl DetailsControl2 {
      get {
        return this._detailsControl2;
      }
      set {
        this._detailsControl2 = value;
      }
    }
    #endregion Properties ---------------------------------------------------------

    /// <summary>
    /// Precondition: DetailsControl is set, so the base call has left it at Controls[0]. An empty
    /// panel would make Controls[0] throw.
    /// </summary>
    protected override void UpdateView() {
      base.UpdateView();

      if(this.DetailsControl2 != null) {
        this.PanelDetails.Controls[0].Dock = DockStyle.Left;
        // Example: a 760 px panel gives the left control 380 px. The width is fixed at this call.
        this.PanelDetails.Controls[0].Width = this.PanelDetails.Width / 2 ;
		this.PanelDetails.Controls.Add(DetailsControl2);
        DetailsControl2.Dock = DockStyle.Fill;
        // Docking runs from the back of the z-order, so the Fill control goes to the front to
        // take only the space the left control leaves.
        DetailsControl2.BringToFront();
      } else {
        this.PanelDetails.Controls[0].Dock = DockStyle.Fill;
      }
    }

    protected override void UpdateFormData() {
      this.LblHeader.Text = Title;
    }

    /// <summary>
    /// Counts the rows of the first diff table. Returns -1 when no database pair is set.
    /// </summary>
    protected override int GetDataRowCount() {
      if(Data == null)
        return -1;

      return Data.Diff.Tables[0].Rows.Count;
    }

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
      this.PanelHeader.SuspendLayout();
      this.SuspendLayout();

      // 
      // UcDbItemDiff
      //       
      this.PanelHeader.Name = "panelHeader";
      this.LblHeader.Name = "lblHeader";
      this.PanelDetails.Name = "panelDetails";
      this.Name = "UcDbItemDiff";
      this.PanelHeader.ResumeLayout(false);
      this.ResumeLayout(false);
    }
    #endregion Component Designer generated code


    #region Attributes ------------------------------------------------------------
    private Databases _data;
    private UserControl _detailsControl2;
    #endregion Attributes ---------------------------------------------------------


  }
}
