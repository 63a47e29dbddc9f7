/*
 * Provides the list-and-details layout for a single database: a header, a filter panel with its
 * splitter, a list panel, a splitter and a details panel, stacked in that z-order by the designer.
 * The caller sets each visibility flag before ShowView. The filter panel shows only when both
 * IsFilterVisible and HasFilter hold. The details panel and splitter show only when
 * GetDataRowCount() is above zero, which the base -1 never is unless a subclass overrides it.
 * Picking a list row stores it, refreshes the details data and lays the view out again.
 * UcDbItemListDetails adds only its own Data backing field.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using DbDiff.Common.Model;
using DbDiff.WinClient.Forms;
using DbDiff.Common;
using DbDiff.Common.Helper;

namespace DbDiff.WinClient.Forms.DbItems {
  public class UcDbItemListDetailsBase : UcDbItemBase {

    //constructors
    public UcDbItemListDetailsBase() {
      // This call is required by the Windows.Forms Designer.
      InitializeComponent();

      Init();
    }

    private void Init() {
      this._isFilterVisible = false;
      this._isListVisible = false;
      this._isDetailsVisible = false;
      this._hasFilter = false;

      // Attached to panelList by the first UpdateView that shows the list.
      listControl = new UcDbDiffList(string.Empty, null, 0);
      this.listControl.OnRowSelect += new UcDbListBase.OnRowClickEventHandler(OnRowSelect);
      this.DetailsControl = new UcItemProperties(string.Empty);
    }

    #region Properties ------------------------------------------------------------
    public bool HasFilter {
      get {
        return _hasFilter;
      }
      set {
        this._hasFilter = value;
      }
    }

    public bool IsFilterVisible {
      get {
        return _isFilterVisible;
      }
      set {
        this._isFilterVisible = value;
        // The panel's visibility changes at once from this flag alone; the next UpdateView narrows
        // it to IsFilterVisible && HasFilter.
        this.panelFilter.Visible = _isFilterVisible;
      }
    }

    public bool IsListVisible {
      get {
        return _isListVisible;
      }
      set {
        this._isListVisible = value;
      }
    }

    public bool IsDetailsVisible {
      get {
        return _isDetailsVisible;
      }
      set {
        this._isDetailsVisible = value;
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
      this.panelList = new System.Windows.Forms.Panel();
      this.splitterListDetails = new System.Windows.Forms.Splitter();
      this.panelFilter = new System.Windows.Forms.Panel();
      this.splitterFilter = new System.Windows.Forms.Splitter();
      this.PanelHeader.SuspendLayout();
      this.SuspendLayout();
      // 
      // panelHeader
      // 
      this.PanelHeader.Name = "panelHeader";
      // 
      // lblHeader
      // 
      this.LblHeader.Name = "lblHeader";
      // 
      // panelDetails
      // 
      this.PanelDetails.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.PanelDetails.Location = new System.Drawing.Point(0, 206);
      this.PanelDetails.Name = "panelDetails";
      this.PanelDetails.Size = new System.Drawing.Size(760, 394);
      this.PanelDetails.Paint += new System.Windows.Forms.PaintEventHandler(this.panelDetails_Paint);
      // 
      // panelList
      // 
      this.panelList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.panelList.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelList.Location = new System.Drawing.Point(0, 91);
      this.panelList.Name = "panelList";
      this.panelList.Size = new System.Drawing.Size(760, 112);
      this.panelList.TabIndex = 0;
      // 
      // splitterListDetails
      // 
      this.splitterListDetails.Dock = System.Windows.Forms.DockStyle.Top;
      this.splitterListDetails.Location = new System.Drawing.Point(0, 203);
      this.splitterListDetails.Name = "splitterListDetails";
      this.splitterListDetails.Size = new System.Drawing.Size(760, 3);
      this.splitterListDetails.TabIndex = 1;
      this.splitterListDetails.TabStop = false;
      // 
      // panelFilter
      // 
      this.panelFilter.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.panelFilter.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelFilter.Location = new System.Drawing.Point(0, 24);
      this.panelFilter.Name = "panelFilter";
      this.panelFilter.Size = new System.Drawing.Size(760, DEFAULTFILTERHEIGHT);
      this.panelFilter.TabIndex = 4;
      // 
      // splitterFilter
      // 
      this.splitterFilter.Dock = System.Windows.Forms.DockStyle.Top;
      this.splitterFilter.Location = new System.Drawing.Point(0, 88);
      this.splitterFilter.Name = "splitterFilter";
      this.splitterFilter.Size = new System.Drawing.Size(760, 3);
      this.splitterFilter.TabIndex = 4;
      this.splitterFilter.TabStop = false;
      // 
      // UcDbItemListDetailsBase
      // 
      this.Controls.Add(this.splitterListDetails);
      this.Controls.Add(this.panelList);
      this.Controls.Add(this.splitterFilter);
      this.Controls.Add(this.panelFilter);
      this.Name = "UcDbItemListDetailsBase";
      this.Controls.SetChildIndex(this.PanelHeader, 0);
      this.Controls.SetChildIndex(this.panelFilter, 0);
      this.Controls.SetChildIndex(this.splitterFilter, 0);
      this.Controls.SetChildIndex(this.panelList, 0);
      this.Controls.SetChildIndex(this.splitterListDetails, 0);
      this.Controls.SetChildIndex(this.PanelDetails, 0);
      this.PanelHeader.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion Component Designer generated code

    #region Service methods -------------------------------------------------------
    /// <summary>
    /// Steps run in layout order from top to bottom; unlike the base, the details control is not
    /// cleared and re-added on each call.
    /// </summary>
    protected override void UpdateView() {
      this.UpdateHeaderView();
      this.UpdateFilterView();
      this.UpdateListView();
      // Example: with GetDataRowCount() still at the base -1, the splitter stays hidden even when
      // list and details are both on.
      this.splitterListDetails.Visible = this._isListVisible && this._isDetailsVisible && GetDataRowCount() > 0;
      this.UpdateDetailsView();
    }

    /// <summary>
    /// No BringToFront here. The designer's z-order already puts the header at the back, so it
    /// docks first, and the details panel at the front, so it fills the space left below the list.
    /// </summary>
    protected virtual void UpdateHeaderView() {
      PanelHeader.Visible = HeaderVisible;
      if(HeaderVisible) {
        PanelHeader.Dock = DockStyle.Top;
      }
    }

    protected virtual void UpdateFilterView() {
      this.panelFilter.Visible = this._isFilterVisible && this._hasFilter;
      // Runs on every call with HasFilter set, even while the panel is hidden, and builds a new
      // UcFilterBase each time. The filter it replaces is disposed, which also removes it, so the
      // panel holds one filter.
      if(this._hasFilter) {
        this.panelFilter.Dock = DockStyle.Top;
        UcFilterBase filter = new UcFilterBase();
        if(panelFilter.Controls.Count > 0) panelFilter.Controls[0].Dispose();
        panelFilter.Controls.Add(filter);
      }
    }

    protected virtual void UpdateListView() {
      this.panelList.Visible = this._isListVisible;
      if(this._isListVisible) {
        // Dock is worked out again on every call: Top leaves room below for the splitter and
        // details, while Fill takes the whole space when details are off or there are no rows.
        if(_isDetailsVisible && GetDataRowCount() > 0)  panelList.Dock = DockStyle.Top;
        else panelList.Dock = DockStyle.Fill;
        // The list control is added only once; later calls only redock the panel.
        if(panelList.Controls.Count == 0) {
			if (this.listControl != null) {
				listControl.Dock = DockStyle.Fill;
				panelList.Controls.Add(listControl);
			}
        }
      }
    }

    protected virtual void UpdateDetailsView() {
      // Visible only with details on and at least one row; the details control is attached on the
      // first call with details on, whether or not the panel is shown.
      PanelDetails.Visible = this._isDetailsVisible && GetDataRowCount() > 0;
      if(this._isDetailsVisible) {
		if (PanelDetails.Controls.Count == 0) {
			PanelDetails.Dock = DockStyle.Fill;
			PanelDetails.Controls.Clear();
			PanelDetails.BorderStyle = BorderStyle.Fixed3D;
			if (this.DetailsControl != null) {
				this.DetailsControl.Dock = DockStyle.Fill;
				this.DetailsControl.Visible = true;
				PanelDetails.Controls.Add(DetailsControl);
			}
		}
      }
    }

    protected override void UpdateData() {
      throw new NotImplementedException("ERROR: UcDbItemBase.UpdateData() is not implemented!");
    }

    protected override void UpdateFormData() {

      base.UpdateFormData();
    }

    protected virtual void UpdateDetailsFormData() {
    }

    #region Events ---------------------------------------
    /// <summary>
    /// The row is stored before UpdateDetailsFormData runs, so overrides see the new selection;
    /// layout comes last.
    /// </summary>
    protected void OnRowSelect(object sender, RowClickEventArgs e) {
      this.SelectListRow(e.DataRow, e.DbItemTypeInfo);
      this.UpdateDetailsFormData();
      this.UpdateView();
    }
    
    protected virtual void SelectListRow(DataRow row, DatabaseObjectTypes dbItemTypeInfo) {
      _selectedRow = row;
    }

    private void panelDetails_Paint(object sender, System.Windows.Forms.PaintEventArgs e) {

    }
    #endregion Events ------------------------------------
    #endregion Service methods ----------------------------------------------------

    protected virtual void SelectListRow(int index) {
      throw new NotImplementedException("ERROR: UcDbItemListDetailsBase.SelectListRow(int) is not implemented!");
    }

    #region Attributes ------------------------------------------------------------
    /// <summary>
    /// Starting height of the filter panel, set in InitializeComponent.
    /// </summary>
    private const int DEFAULTFILTERHEIGHT = 64;

    protected bool _hasFilter;
    protected bool _isFilterVisible;
    protected bool _isListVisible;
    protected bool _isDetailsVisible;
    protected DataRow _selectedRow;
    /// <summary>
    /// Created in Init; once added, the same instance stays in panelList.
    /// </summary>
    protected UcDbListBase listControl;
    protected System.Windows.Forms.Panel panelList;
    protected System.Windows.Forms.Panel panelFilter;
    protected System.Windows.Forms.Splitter splitterListDetails;
    private System.Windows.Forms.Splitter splitterFilter;
    #endregion Attributes ---------------------------------------------------------
    
  }
  //instead this container is used to be able to design the view in win forms designer
  public class UcDbItemListDetails : UcDbItemListDetailsBase {

    //constructors
    public UcDbItemListDetails() {
      // This call is required by the Windows.Forms Designer.

      InitializeComponent();
    }

    #region Properties ------------------------------------------------------------
    /// <summary>
    /// Keeps its own field rather than the base one; because Data is virtual, base code such as
    /// UpdateFormData reads this field.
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
