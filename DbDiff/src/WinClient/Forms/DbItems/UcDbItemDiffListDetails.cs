/*
 * Lays out a diff view as stacked parts: header, a filter panel with a toggle button, a list
 * panel, a splitter and a details panel. All visibility flags start false, so a caller sets them
 * before ShowView. GetDataRowCount, inherited from UcDbItemDiff, counts the rows of the first diff
 * table or returns -1 without Data. The details panel and splitter appear only when that count is
 * above zero. Picking a list row stores it, refreshes the details data and lays the view out
 * again.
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
  public class UcDbItemDiffListDetails : UcDbItemDiff {

    //constructors
    public UcDbItemDiffListDetails() {
      // This call is required by the Windows.Forms Designer.
      InitializeComponent();

      Init();
    }

    private void Init() {
      _isFirstUpdate = true;
      this._isFilterVisible = false;
      this._isListVisible = false;
      this._isDetailsVisible = false;

      listControl = new UcDbDiffList(string.Empty, null, 0);
      // The list's row-select event drives OnRowSelect, which stores the picked row through
      // SelectListRow.
      this.listControl.OnRowSelect += new UcDbListBase.OnRowClickEventHandler(OnRowSelect);
      this.DetailsControl = new UcItemProperties(string.Empty);
    }

    #region Properties ------------------------------------------------------------
    public bool IsFilterVisible {
      get {
        return _isFilterVisible;
      }
      set {
        this._isFilterVisible = value;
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
      this.button1 = new System.Windows.Forms.Button();
      this.PanelHeader.SuspendLayout();
      this.panelFilter.SuspendLayout();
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
      this.PanelDetails.Location = new System.Drawing.Point(0, 204);
      this.PanelDetails.Name = "panelDetails";
      this.PanelDetails.Size = new System.Drawing.Size(760, 396);
      // 
      // panelList
      // 
      this.panelList.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelList.Location = new System.Drawing.Point(0, 88);
      this.panelList.Name = "panelList";
      this.panelList.Size = new System.Drawing.Size(760, 112);
      this.panelList.TabIndex = 0;
      // 
      // splitterListDetails
      // 
      this.splitterListDetails.Dock = System.Windows.Forms.DockStyle.Top;
      this.splitterListDetails.Location = new System.Drawing.Point(0, 200);
      this.splitterListDetails.Name = "splitterListDetails";
      this.splitterListDetails.Size = new System.Drawing.Size(760, 4);
      this.splitterListDetails.TabIndex = 1;
      this.splitterListDetails.TabStop = false;
      // 
      // panelFilter
      // 
      this.panelFilter.Controls.Add(this.button1);
      this.panelFilter.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelFilter.Location = new System.Drawing.Point(0, 24);
      this.panelFilter.Name = "panelFilter";
      this.panelFilter.Size = new System.Drawing.Size(760, DEFAULTFILTERHEIGHT);
      this.panelFilter.TabIndex = 4;
      // 
      // button1
      // 
      this.button1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
      this.button1.Location = new System.Drawing.Point(344, 42);
      this.button1.Name = "button1";
      this.button1.Size = new System.Drawing.Size(75, 18);
      this.button1.TabIndex = 0;
      this.button1.Text = "Filter";
      this.button1.Click += new System.EventHandler(this.button1_Click);
      // 
      // UcDbItemDiffListDetails
      // 
      this.Controls.Add(this.splitterListDetails);
      this.Controls.Add(this.panelList);
      this.Controls.Add(this.panelFilter);
      this.Name = "UcDbItemDiffListDetails";
      this.Controls.SetChildIndex(this.PanelHeader, 0);
      this.Controls.SetChildIndex(this.panelFilter, 0);
      this.Controls.SetChildIndex(this.panelList, 0);
      this.Controls.SetChildIndex(this.splitterListDetails, 0);
      this.Controls.SetChildIndex(this.PanelDetails, 0);
      this.PanelHeader.ResumeLayout(false);
      this.panelFilter.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion Component Designer generated code

    #region Service methods -------------------------------------------------------
    /// <summary>
    /// Replaces the base layout instead of calling it, so the base clear-and-re-add of
    /// DetailsControl and the DetailsControl2 split are not done here; each part has its own
    /// virtual step.
    /// </summary>
    protected override void UpdateView() {
      this.UpdateHeaderView();
      this.UpdateFilterView();
      this.UpdateListView();
      // Example: with list and details on but no Data, -1 > 0 is false, so the splitter is hidden.
      this.splitterListDetails.Visible = this._isListVisible && this._isDetailsVisible && GetDataRowCount() > 0;
      this.UpdateDetailsView();
    }

    protected virtual void UpdateHeaderView() {
      PanelHeader.Visible = HeaderVisible;
      if(HeaderVisible) {
        PanelHeader.Dock = DockStyle.Top;
      }
    }

    protected virtual void UpdateFilterView() {
      this.panelFilter.Visible = this._isFilterVisible ;
      if (this._isFilterVisible) {
        this.panelFilter.Dock = DockStyle.Top;
      }
    }
    
    protected virtual void UpdateListView() {
      this.panelList.Visible = this._isListVisible;
      if(this._isListVisible) {
		if (panelList.Controls.Count == 0) {
			// Dock is chosen only while panelList is still empty, so only on the first call that
			// shows the list; later calls keep that dock even if the row count or details flag
			// changes.
			if (_isDetailsVisible && GetDataRowCount() > 0) panelList.Dock = DockStyle.Top; else panelList.Dock = DockStyle.Fill;
			if (this.listControl != null) {
				listControl.Dock = DockStyle.Fill;
				panelList.Controls.Add(listControl);
			}
		}
      }
    }

    protected virtual void UpdateDetailsView() {
      // Hidden when details are off or there are no diff rows, even though the details control
      // stays attached.
      PanelDetails.Visible = this._isDetailsVisible && GetDataRowCount() > 0;
      if(this._isDetailsVisible) {
		// Fills the panel only once; after the first add, later calls change only its visibility.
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
    /// SelectListRow runs first so UpdateDetailsFormData overrides can read _selectedRow, then
    /// UpdateView applies the new layout.
    /// </summary>
    protected void OnRowSelect(object sender, RowClickEventArgs e) {
      this.SelectListRow(e.DataRow, e.DbItemTypeInfo);
      this.UpdateDetailsFormData();
      this.UpdateView();
    }
    
    protected virtual void SelectListRow(DataRow row, DatabaseObjectTypes dbItemTypeInfo) {
      _selectedRow = row;
    }

	private void button1_Click(object sender, EventArgs e) {
		// Toggles between collapsed and expanded. With the 18-pixel button, collapsed is 26: at
		// the default 64 the button's bottom sits 4 pixels up (42 + 18 = 60), and its Bottom
		// anchor keeps that gap, so at 26 it has 4 pixels above and below.
		if (this.panelFilter.Height > this.button1.Height + 8)
			this.panelFilter.Height = this.button1.Height + 8;
		else {
			// Expanding: a UcFilterBase first child gets its default height plus 26 for the button
			// row; otherwise the panel goes back to 64.
			if (panelFilter.Controls.Count > 0 && (panelFilter.Controls[0] is UcFilterBase)) {
				panelFilter.Height = ((UcFilterBase)panelFilter.Controls[0]).GetDefaultHeight() + this.button1.Height + 8;
			}
			else this.panelFilter.Height = UcDbItemDiffListDetails.DEFAULTFILTERHEIGHT;
		}
	}
    #endregion Events ------------------------------------
    #endregion Service methods ----------------------------------------------------

    protected virtual void SelectListRow(int index) {
      throw new NotImplementedException("ERROR: UcDbItemListDetailsBase.SelectListRow(int) is not implemented!");
    }

    #region Attributes ------------------------------------------------------------
    private const int DEFAULTFILTERHEIGHT = 64;

    protected bool _isFirstUpdate;
    protected bool _isFilterVisible;
    protected bool _isListVisible;
    protected bool _isDetailsVisible;
    protected DataRow _selectedRow;
    protected UcDbListBase listControl;
    protected System.Windows.Forms.Panel panelList;
    protected System.Windows.Forms.Panel panelFilter;
    protected System.Windows.Forms.Splitter splitterListDetails;
    private System.Windows.Forms.Button button1;
    #endregion Attributes ---------------------------------------------------------


  }
}
