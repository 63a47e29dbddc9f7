using System.ComponentModel;
using System.Windows.Forms;
using DbDiff.Common.Model;
using DbDiff.WinClient.Forms;
using DbDiff.Common;

namespace DbDiff.WinClient.Forms.DbItems {
  /// <summary>
  /// Item view bound to a single DatabaseInfo.
  /// </summary>
  public class UcDbItem : UcDbItemBase {

    //constructors
    public UcDbItem() {

      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
    }

    #region Properties ------------------------------------------------------------
    /// <summary>
    /// The value is kept in this class's own field. Base code reads Data through the virtual
    /// property, so it sees this value and not the base field.
    /// </summary>
    public override DatabaseInfo Data {
	    get {
		    return this._data;
	    }
	    set {
        this._data = value;
	    }
    }
    #endregion Properties ---------------------------------------------------------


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


    #region Attributes ------------------------------------------------------------
    private DatabaseInfo _data;
    #endregion Attributes ---------------------------------------------------------

  }
}
