/*
 * Base layout for a view made of a header, an optional filter panel, a list and a details panel,
 * stacked from the top with splitters between them. Subclasses set the visibility flags, and
 * UpdateView applies them in order: header, filter, list, splitter, details. A click on a list row
 * reaches OnRowSelect, which stores the row, lets the subclass rebuild its details content, and
 * then lays out again. GetDataRowCount, supplied by subclasses, decides whether the list shares
 * the space with the details or fills it alone.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DbDiff.Common;
using DbDiff.Dataset;
using DbDiff.DatabaseObject;

namespace DbDiff.DbDiffWinClient.Forms
{
	/// <summary>
	/// Summary description for ucDbItemListDetailsBase.
	/// </summary>
	public class ucDbItemListDetailsBase : ucDbItemBase
	{
		#region Constant

		/// <summary>
		/// Default filter panel height in pixels, used by the designer code below.
		/// </summary>
		private const int DEFAULTFILTERHEIGHT = 64;
		#endregion
		#region Fields
		protected bool _hasFilter;
		protected bool _isFilterVisible;
		protected bool _isListVisible;
		protected bool _isDetailsVisible;
		/// <summary>
		/// The row last clicked in the list, set by SelectListRow and read by subclasses when they
		/// build details.
		/// </summary>
		protected DataRow _selectedRow;
		protected ucDbListBase listControl;
		protected System.Windows.Forms.Panel panelList;
		protected System.Windows.Forms.Splitter splitterListDetails;
		private System.Windows.Forms.Splitter splitterFilter;
		protected System.Windows.Forms.Panel panelFilter;
		#endregion
		#region Properties
		public bool HasFilter
		{
			get { return _hasFilter;}
			set {_hasFilter = value;}
		}
		public bool IsFilterVisible
		{
			get { return _isFilterVisible;}
			set 
			{ 
				_isFilterVisible = value;
				// This setter hides or shows the panel at once; the other flags only take effect
				// on the next UpdateView, which also requires _hasFilter.
				panelFilter.Visible = _isFilterVisible;
			}
		}
		public bool IsListVisible
		{
			get { return _isListVisible;}
			set {_isListVisible = value; }
		}
		public bool IsDetailsVisible
		{
			get { return _isDetailsVisible;}
			set {_isDetailsVisible = value; }
		}
		#endregion

		#region Constructor, Destructor
		public ucDbItemListDetailsBase()
		{
			InitializeComponent();
			Init();
		}

		/// <summary>
		/// Every flag starts false, so a subclass must switch on the parts it wants.
		/// </summary>
		private void Init()
		{
			_isFilterVisible = false;
			_isListVisible = false;
			_isDetailsVisible = false;
			_hasFilter = false;

			// Init List control
			// Open Item event is raised by database list control
			listControl = new ucDbDiffList(String.Empty, null, 0);
			// Routes list row clicks to OnRowSelect.
			listControl.OnRowSelect +=new ucDbListBase.OnRowClickEventHandler(OnRowSelect);

			detailsControl = new ucItemProperties(String.Empty);
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region VS.NET Generated Code
		/// <summary>
		/// Each SetChildIndex(x, 0) moves x to the front, so the final order puts panelDetails in
		/// front. Docking then runs from the back, placing header, filter, splitter, list and
		/// splitter at the top before the details fill the rest.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelList = new System.Windows.Forms.Panel();
			this.splitterListDetails = new System.Windows.Forms.Splitter();
			this.panelFilter = new System.Windows.Forms.Panel();
			this.splitterFilter = new System.Windows.Forms.Splitter();
			this.panelHeader.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelHeader
			// 
			this.panelHeader.Name = "panelHeader";
			// 
			// lblHeader
			// 
			this.lblHeader.Name = "lblHeader";
			// 
			// panelDetails
			// 
			this.panelDetails.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelDetails.Location = new System.Drawing.Point(0, 206);
			this.panelDetails.Name = "panelDetails";
			this.panelDetails.Size = new System.Drawing.Size(760, 394);
			this.panelDetails.Paint += new System.Windows.Forms.PaintEventHandler(this.panelDetails_Paint);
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
			// ucDbItemListDetailsBase
			// 
			this.Controls.Add(this.splitterListDetails);
			this.Controls.Add(this.panelList);
			this.Controls.Add(this.splitterFilter);
			this.Controls.Add(this.panelFilter);
			this.Name = "ucDbItemListDetailsBase";
			this.Controls.SetChildIndex(this.panelHeader, 0);
			this.Controls.SetChildIndex(this.panelFilter, 0);
			this.Controls.SetChildIndex(this.splitterFilter, 0);
			this.Controls.SetChildIndex(this.panelList, 0);
			this.Controls.SetChildIndex(this.splitterListDetails, 0);
			this.Controls.SetChildIndex(this.panelDetails, 0);
			this.panelHeader.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Protected Methods

		protected override void UpdateView()
		{
			UpdateHeaderView();
			UpdateFilterView();
			UpdateListView();
			// Shown only when both list and details are shown, using the same conditions as
			// UpdateListView and UpdateDetailsView.
			splitterListDetails.Visible=_isListVisible && _isDetailsVisible && (this.GetDataRowCount() > 0);
			UpdateDetailsView();
		}

		protected virtual void UpdateHeaderView()
		{
			panelHeader.Visible = _isHeaderVisible;
			if (_isHeaderVisible)
			{
				panelHeader.Dock = DockStyle.Top;
			}
		}

		protected virtual void UpdateFilterView()
		{
			// The dock and content below are rebuilt whenever _hasFilter is set, even if the panel
			// stays hidden.
			panelFilter.Visible = _isFilterVisible && _hasFilter;
			if (_hasFilter)
			{
				panelFilter.Dock = DockStyle.Top;

				ucFilterBase ucFilter = new ucFilterBase();
				// The filter it replaces is disposed, which also removes it, so repeated
				// updates do not stack filter controls.
				if (panelFilter.Controls.Count > 0)
				{
					panelFilter.Controls[0].Dispose();
				}
				panelFilter.Controls.Add(ucFilter);
			}
		}

		protected virtual void UpdateListView()
		{
			panelList.Visible = _isListVisible;
			if (_isListVisible)
			{
				// For example, with details enabled but zero rows, the list docks Fill and
				// UpdateDetailsView hides the details panel.
				if (_isDetailsVisible && this.GetDataRowCount() > 0)
				{
					// List dock is Top
					panelList.Dock = DockStyle.Top;
				}
				else
				{
					// List dock is Fill
					// List control is visible but Details control is invisible
					panelList.Dock = DockStyle.Fill;
				}
				// The list control is added once; later calls leave it in place.
				if (panelList.Controls.Count == 0 && listControl != null)
				{
					listControl.Dock = System.Windows.Forms.DockStyle.Fill;
					panelList.Controls.Add(listControl);
				}
			}
		}

		protected virtual void UpdateDetailsView()
		{
			panelDetails.Visible = _isDetailsVisible && this.GetDataRowCount() > 0;
			// Content is added only while the panel is empty, so a control already in it stays
			// even if detailsControl changes.
			if (_isDetailsVisible && panelDetails.Controls.Count == 0)
			{
				panelDetails.Dock = DockStyle.Fill;
				panelDetails.Controls.Clear();
				panelDetails.BorderStyle = BorderStyle.Fixed3D;

				if (detailsControl != null)
				{
					detailsControl.Dock = DockStyle.Fill;
					detailsControl.Visible = true;
					panelDetails.Controls.Add(detailsControl);
				}
			}
		}

		/// <summary>
		/// Subclasses reached through UpdateData must override it, because this version throws.
		/// </summary>
		protected override void UpdateData()
		{
			throw new System.NotImplementedException("ERROR: ucDbItemBase.UpdateData() is not implemented!");
		}

		protected override void UpdateFormData()
		{
			base.UpdateFormData();
		}
		protected virtual void UpdateDetailsFormData()
		{
		}
		#endregion

		#region Event Handling

		/// <summary>
		/// The row is stored first so that UpdateDetailsFormData can read it before the layout
		/// refresh.
		/// </summary>
		protected void OnRowSelect(object sender, RowClickEventArgs e)
		{
			SelectListRow(e.DataRow, e.DbItemTypeInfo);
			this.UpdateDetailsFormData();
			this.UpdateView();
		}

		/// <summary>
		/// Virtual so that subclasses can use the object type; the base keeps only the row.
		/// </summary>
		protected virtual void SelectListRow(DataRow row, dbObjectsTable dbItemTypeInfo)
		{
			_selectedRow = row;
		}

		private void panelDetails_Paint(object sender, PaintEventArgs e)
		{
		}

		protected virtual void SelectListRow(int index)
		{
			throw new System.NotImplementedException("ERROR: ucDbItemListDetailsBase.SelectListRow(int) is not implemented!");
		}
		#endregion
	}
}
