/*
 * A UserControl base for database item views: a header label docked at the top over a details
 * panel that fills the rest. Subclasses set Data, Title and a DetailsControl. ShowView then shows
 * the control, runs UpdateFormData to fill it, and runs UpdateView to dock DetailsControl into the
 * details panel. GetDataRowCount, UpdateData and the Update methods are virtual hooks for the list
 * and diff subclasses; the base row count is -1 and UpdateData throws NotImplementedException.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DbDiff.Common.Model;
using DbDiff.WinClient.Forms;
using DbDiff.Common;

namespace DbDiff.WinClient.Forms.DbItems {
  public class UcDbItemBase : UserControl {

    //constructors
    public UcDbItemBase() {
      // This call is required by the Windows.Forms Designer.
      InitializeComponent();

      // Defaults are read-only, header shown, and no details control, toolbar or menu until a
      // subclass sets them.
      ReadOnly = true;
      HeaderVisible = true;
      DetailsControl = null;
      Toolbar = null;
      CommandMenu = null;
    }

    #region Properties ------------------------------------------------------------
    public bool ReadOnly {
      get {
        return this._readOnly;
      }
      set {
        this._readOnly = value;
      }
    }

    public string Title {
      get {
        return this._title;
      }
      set {
        if(value == null)
          throw new ArgumentNullException("value");
        this._title = value;
      }
    }

    public virtual DatabaseInfo Data {
      get {
        return this._data;
      }
      set {
        this._data = value;
      }
    }

    public bool HeaderVisible {
      get {
        return this._headerVisible;
      }
      set {
        this._headerVisible = value;
      }
    }

    /// <summary>
    /// Public wrapper over the protected Toolbar property; both read and write the same _toolbar
    /// field.
    /// </summary>
    public ToolBar ToolBar {
      get {
        return Toolbar;
      }
      set {
        this.Toolbar = value;
      }
    }

    public Menu CommandMenu {
      get {
        return this._commandMenu;
      }
      set {
        this._commandMenu = value;
      }
    }

    protected UserControl DetailsControl {
      get {
        return this._detailsControl;
      }
      set {
        this._detailsControl = value;
      }
    }

    protected Label LblHeader {
      get {
        return this.lblHeader;
      }
      set {
        this.lblHeader = value;
      }
    }

    protected Panel PanelDetails {
      get {
        return this.panelDetails;
      }
      set {
        this.panelDetails = value;
      }
    }

    protected Panel PanelHeader {
      get {
        return this.panelHeader;
      }
      set {
        this.panelHeader = value;
      }
    }

    protected ToolBar Toolbar {
      get {
        return this._toolbar;
      }
      set {
        this._toolbar = value;
      }
    }

    #endregion Properties ---------------------------------------------------------

    /// <summary>
    /// Order matters: UpdateFormData fills the controls before UpdateView places DetailsControl in
    /// the details panel and docks it.
    /// </summary>
    public void ShowView() {
      this.Show() ;

      UpdateFormData();
      UpdateView();
    }

    #region Service methods -------------------------------------------------------
    /// <summary>
    /// -1 means no row count is known; subclasses that test GetDataRowCount() &gt; 0 hide their
    /// details and splitter in that case.
    /// </summary>
    protected virtual int GetDataRowCount() {
      return -1;
    }
    #endregion Service methods ----------------------------------------------------

    protected virtual void UpdateView() {
      PanelHeader.Visible = this.HeaderVisible;
      if(this.HeaderVisible) {
        PanelHeader.Dock = DockStyle.Top;
        PanelHeader.BringToFront();
      }

      // The header is brought to front first and this panel after it, so the details panel ends at
      // the front. Docking runs from the back, so the header takes its top strip first and Fill
      // gets the rest.
      PanelDetails.Dock = DockStyle.Fill ;
      PanelDetails.BringToFront();

      // remove all from panelDetails
      PanelDetails.Controls.Clear();

      // Controls.Clear removes the previous child without disposing it, so the same DetailsControl
      // can be added back on every call.
      if(DetailsControl == null)
        return;

      // add information to panelDetails
      PanelDetails.Controls.Add(DetailsControl);
      DetailsControl.Dock = DockStyle.Fill;
    }

    protected virtual void UpdateData() {
      throw new NotImplementedException("ERROR: UcDbItemBase.UpdateData() is not implemented!");
    }

    protected virtual void UpdateFormData() {
      this.LblHeader.Text = Title;

      if(Data == null)
        return;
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
      this.panelDetails = new System.Windows.Forms.Panel();
      this.panelHeader = new System.Windows.Forms.Panel();
      this.lblHeader = new System.Windows.Forms.Label();
      this.panelHeader.SuspendLayout();
      this.SuspendLayout();
      // 
      // panelDetails
      // 
      this.panelDetails.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelDetails.Location = new System.Drawing.Point(0, 24);
      this.panelDetails.Name = "panelDetails";
      this.panelDetails.Size = new System.Drawing.Size(760, 576);
      this.panelDetails.TabIndex = 0;
      // 
      // panelHeader
      // 
      this.panelHeader.Controls.Add(this.lblHeader);
      this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelHeader.Location = new System.Drawing.Point(0, 0);
      this.panelHeader.Name = "panelHeader";
      this.panelHeader.Size = new System.Drawing.Size(760, 24);
      this.panelHeader.TabIndex = 3;
      // 
      // lblHeader
      // 
      this.lblHeader.BackColor = System.Drawing.SystemColors.ActiveCaption;
      this.lblHeader.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
      this.lblHeader.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
      this.lblHeader.Location = new System.Drawing.Point(0, 0);
      this.lblHeader.Name = "lblHeader";
      this.lblHeader.Size = new System.Drawing.Size(760, 24);
      this.lblHeader.TabIndex = 0;
      this.lblHeader.Text = "HEADER";
      this.lblHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // UcDbItemBase
      // 
      this.Controls.Add(this.panelDetails);
      this.Controls.Add(this.panelHeader);
      this.Name = "UcDbItemBase";
      this.Size = new System.Drawing.Size(760, 600);
      this.panelHeader.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion Component Designer generated code


    #region Attributes ------------------------------------------------------------
    private string _title;
    private bool _readOnly;
    private DatabaseInfo _data;
    private bool _headerVisible;
    private Menu _commandMenu;
    /// <summary>
    /// The control shown inside panelDetails; UpdateView adds it again each time it runs.
    /// </summary>
    private UserControl _detailsControl;
    private System.Windows.Forms.Label lblHeader;
    private System.Windows.Forms.Panel panelDetails;
    private System.Windows.Forms.Panel panelHeader;
    private ToolBar _toolbar;
    #endregion Attributes ---------------------------------------------------------

  }
}
