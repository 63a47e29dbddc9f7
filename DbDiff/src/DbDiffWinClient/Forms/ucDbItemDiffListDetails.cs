/*
 * Stacks an optional header, a collapsible filter panel, a list of diff rows and a details panel
 * from top to bottom in one control. Selecting a list row runs OnRowSelect, which stores the row,
 * lets subclasses refresh details data through UpdateDetailsFormData and then re-runs the layout.
 * The visibility flags start false and are read on every UpdateView, so a subclass sets them
 * before the view is updated.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

using DbDiff;
using DbDiff.Common;
using DbDiff.DatabaseObject;
using DbDiff.Dataset;
using DbDiff.Exeptions;

namespace DbDiff.DbDiffWinClient.Forms
{
	public class ucDbItemDiffListDetails : ucDbItemDiff
	{
		private const int DEFAULTFILTERHEIGHT = 64;

		#region Properties

		protected bool			_isFirstUpdate;
		protected bool			_isFilterVisible;
		protected bool			_isListVisible;
		protected bool			_isDetailsVisible;
		protected DataRow		_selectedRow;

		public bool	IsFilterVisible
		{
			get{return _isFilterVisible;}
			set{_isFilterVisible = value;}
		}

		public bool IsListVisible
		{
			get{return _isListVisible;}
			set{_isListVisible = value;}
		}

		public bool IsDetailsVisible
		{
			get{return _isDetailsVisible;}
			set{_isDetailsVisible = value;}
		}
		#endregion
		#region Controls

		protected Panel panelList;
		protected Splitter splitterListDetails;
		protected ucDbListBase listControl;
		private Button button1;
		protected Panel panelFilter;

		#endregion

		#region Constructors, init methods

		public ucDbItemDiffListDetails():base()
		{
			// This call is required by the Win Forms Designer.
			InitializeComponent();
			Init();
		}

		private void Init()
		{
			_isFirstUpdate = true;
			_isFilterVisible = false;
			_isListVisible = false;
			_isDetailsVisible = false;
			// The list control gets an empty title, and its row-select event is wired to
			// OnRowSelect here, once. detailsControl is a plain properties view until a subclass
			// replaces it.
			listControl = new ucDbDiffList(string.Empty, null, 0);
			listControl.OnRowSelect += new DbDiff.DbDiffWinClient.Forms.ucDbListBase.OnRowClickEventHandler(
				this.OnRowSelect);			
			detailsControl = new ucItemProperties(string.Empty);
		}
		#endregion

		#region Clean up methods

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Component Designer generated code
		/// <summary>
		/// The SetChildIndex calls leave panelDetails at the front and panelHeader at the back.
		/// Docking works from the back, so header, filter, list and splitter stack at the top and
		/// panelDetails fills what is left.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelList = new System.Windows.Forms.Panel();
			this.splitterListDetails = new System.Windows.Forms.Splitter();
			this.panelFilter = new System.Windows.Forms.Panel();
			this.button1 = new System.Windows.Forms.Button();
			this.panelHeader.SuspendLayout();
			this.panelFilter.SuspendLayout();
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
			this.panelDetails.Location = new System.Drawing.Point(0, 204);
			this.panelDetails.Name = "panelDetails";
			this.panelDetails.Size = new System.Drawing.Size(760, 396);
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
			// ucDbItemDiffListDetails
			// 
			this.Controls.Add(this.splitterListDetails);
			this.Controls.Add(this.panelList);
			this.Controls.Add(this.panelFilter);
			this.Name = "ucDbItemDiffListDetails";
			this.Controls.SetChildIndex(this.panelHeader, 0);
			this.Controls.SetChildIndex(this.panelFilter, 0);
			this.Controls.SetChildIndex(this.panelList, 0);
			this.Controls.SetChildIndex(this.splitterListDetails, 0);
			this.Controls.SetChildIndex(this.panelDetails, 0);
			this.panelHeader.ResumeLayout(false);
			this.panelFilter.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Update view methods

		protected override void UpdateView()
		{
			UpdateHeaderView();
			UpdateFilterView();
			UpdateListView();
			// The splitter shows only between two visible panes: list and details both enabled and
			// at least one diff row.
			splitterListDetails.Visible = _isListVisible && _isDetailsVisible && (GetDataRowCount() > 0);
			UpdateDetailsView();
		}

		protected virtual void UpdateHeaderView()
		{
			panelHeader.Visible = _isHeaderVisible;
			if(_isHeaderVisible)
				panelHeader.Dock = DockStyle.Top;
		}

		protected virtual void UpdateFilterView()
		{
			panelFilter.Visible = _isFilterVisible;
			if(_isFilterVisible)
				panelFilter.Dock = DockStyle.Top;
		}

		protected virtual void UpdateListView()
		{
			panelList.Visible = _isListVisible;
			// Docking and adding happen only while panelList is empty, so the Top or Fill choice
			// is made once and later calls only toggle visibility. With details shown and rows
			// present, the list keeps its 112 px designer height at the top; otherwise it takes
			// all the space.
			if(_isListVisible && panelList.Controls.Count == 0)
			{				
				if(_isDetailsVisible && (GetDataRowCount() > 0))
					panelList.Dock = DockStyle.Top;
				else
					panelList.Dock = DockStyle.Fill;
				if(listControl != null)
				{
					listControl.Dock = DockStyle.Fill;					
					panelList.Controls.Add(listControl);
				}
			}
		}

		protected virtual void UpdateDetailsView()
		{
			panelDetails.Visible = (_isDetailsVisible && (GetDataRowCount() > 0));
			// The details control is added only once, but visibility follows the flag and the row
			// count on every call.
			if(_isDetailsVisible && panelDetails.Controls.Count == 0)
			{
				panelDetails.Dock = DockStyle.Fill;
				panelDetails.Controls.Clear();
				panelDetails.BorderStyle = BorderStyle.Fixed3D;
				if(detailsControl != null)
				{
					detailsControl.Dock = DockStyle.Fill;
					detailsControl.Visible = true;
					panelDetails.Controls.Add(detailsControl);
				}
			}
		}
		#endregion

		#region Update form data methods

		protected override void UpdateData()
		{			
			throw new NotImplementedException("ERROR: ucDbItemBase.UpdateData() is not implemented!");
		}

		protected override void UpdateFormData()
		{
			base.UpdateFormData();			
		}

		protected virtual void UpdateDetailsFormData()
		{			
		}
		#endregion

		#region Event handlers

		protected void OnRowSelect(object sender, RowClickEventArgs e)
		{
			// The row is stored first so UpdateDetailsFormData can read it, and layout runs after
			// the data is refreshed.
			SelectListRow(e.DataRow, e.DbItemTypeInfo);
			this.UpdateDetailsFormData();
			UpdateView();
		}
		#endregion		

		#region Select list row

		protected virtual void SelectListRow(DataRow row, dbObjectsTable dbItemTypeInfo)
		{
			_selectedRow = row;
		}

		#endregion

		private void button1_Click(object sender, System.EventArgs e)
		{
			// Toggles the filter panel. At its starting 64 px it is taller than the 18 px button
			// plus 8, so the first click collapses it to 26 px and the next click expands it.
			if(panelFilter.Height > button1.Height + 8)
			{
				panelFilter.Height = button1.Height + 8;			
			}
			else if(panelFilter.Controls.Count > 0 && panelFilter.Controls[0] is ucFilterBase)
			{
				// As built, Controls[0] is the button itself; only a ucFilterBase placed ahead of
				// it gives the filter's height.
				panelFilter.Height = ((ucFilterBase)panelFilter.Controls[0]).GetDefaultHeight()  + button1.Height + 8;
			}
			else
			{
				// With no filter control ahead of the button it falls back to 64 px.
				panelFilter.Height = DEFAULTFILTERHEIGHT;
			}

		}

		protected virtual void SelectListRow(int index)
		{
			throw new NotImplementedException("ERROR: ucDbItemListDetailsBase.SelectListRow(int) is not implemented!");			
		}
	}
}
