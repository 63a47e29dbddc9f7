/*
 * Shows a database object list in a DataGrid, bound to a DataTable or DataView. When the table
 * carries an IsDifferent column, the rows are filtered according to the "IsShowOnlyDifferent"
 * compare option. Every SetData overload stores the item type and adds a table style once per
 * table name. It then binds the grid and selects the current row. Selecting a row or changing the
 * current cell raises OnRowSelect, and a double-click raises OnRowDoubleClick. Both events carry
 * the DataRow, the item type and the database index.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using DbDiff.Common;
using DbDiff.Common.Helper;

namespace DbDiff.WinClient.Forms.DbItems
{
	/// <summary>
	/// Summary description for UcDbDiffList.
	/// </summary>
	public class UcDbDiffList : UcDbListBase
	{
		/// <summary>
		/// The presence of this column marks a table as a comparison result, as opposed to a plain
		/// object list.
		/// </summary>
		private const string ISDIFFERENT = "IsDifferent";
		private System.Windows.Forms.DataGrid dgDbDiffList;
		private UcDbDiffList()
		{
			InitializeComponent();
			dgDbDiffList.ContextMenu = null;
			// Here _title is the empty string set by the base default constructor, so the title
			// label is hidden.
			lblTitle.Visible = _title.Length > 0;
			lblTitle.Text = _title;
		}
		public UcDbDiffList(string title,System.Windows.Forms.ContextMenu contextMenu,int databaseIndex) : base(title,contextMenu,databaseIndex)
		{
			InitializeComponent();
			this.dgDbDiffList.ContextMenu = contextMenu;
			lblTitle.Visible = _title.Length > 0;
			lblTitle.Text = _title;
		}

		/// <summary>
		/// Checks only whether the column exists, not what values it holds.
		/// </summary>
		public static bool isDiff(System.Data.DataTable data)
		{
			return data.Columns.Contains(ISDIFFERENT);
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.dgDbDiffList = new System.Windows.Forms.DataGrid();
			((System.ComponentModel.ISupportInitialize)(this.dgDbDiffList)).BeginInit();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(656, 23);
			// 
			// dgDbDiffList
			// 
			this.dgDbDiffList.BackgroundColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.dgDbDiffList.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dgDbDiffList.CaptionVisible = false;
			this.dgDbDiffList.CausesValidation = false;
			this.dgDbDiffList.DataMember = "";
			this.dgDbDiffList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgDbDiffList.GridLineColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.dgDbDiffList.GridLineStyle = System.Windows.Forms.DataGridLineStyle.None;
			this.dgDbDiffList.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgDbDiffList.Location = new System.Drawing.Point(0, 23);
			this.dgDbDiffList.Name = "dgDbDiffList";
			this.dgDbDiffList.ParentRowsVisible = false;
			this.dgDbDiffList.RowHeadersVisible = false;
			this.dgDbDiffList.Size = new System.Drawing.Size(656, 393);
			this.dgDbDiffList.TabIndex = 0;
			this.dgDbDiffList.DataSourceChanged += new System.EventHandler(this.dgDbDiffList_DataSourceChanged);
			this.dgDbDiffList.DoubleClick += new System.EventHandler(this.dgDbDiffList_DoubleClick);
			this.dgDbDiffList.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dgDbDiffList_MouseUp);
			this.dgDbDiffList.Navigate += new System.Windows.Forms.NavigateEventHandler(this.dgDbDiffList_Navigate);
			this.dgDbDiffList.CurrentCellChanged += new System.EventHandler(this.dgDbDiffList_CurrentCellChanged);
			// 
			// UcDbDiffList
			// 
			this.Controls.Add(this.dgDbDiffList);
			this.Name = "UcDbDiffList";
			this.Size = new System.Drawing.Size(656, 416);
			this.Controls.SetChildIndex(this.lblTitle, 0);
			this.Controls.SetChildIndex(this.dgDbDiffList, 0);
			((System.ComponentModel.ISupportInitialize)(this.dgDbDiffList)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
			}
			base.Dispose (disposing);
		}
		/// <summary>
		/// Maps a grid row position to its DataRow, selects that grid row and raises OnRowSelect. A
		/// position of -1 means there is no current row, and nothing happens. Any data source other
		/// than a DataTable or DataView yields a null row.
		/// </summary>
		private void ShowSelectedItem (int rowPosition)
		{
			// a rekereset mutatjuk be

			if (rowPosition > -1)
			{
				System.Data.DataRow row;

				if (this.dgDbDiffList.DataSource is System.Data.DataTable)
				{
					DataTable dataTable = (System.Data.DataTable) this.dgDbDiffList.DataSource;
					// The position counts rows in the view's filtered and sorted order, which is
					// why the row is looked up through DefaultView and not through Rows.
					row  = dataTable.DefaultView[rowPosition].Row;
				}
				else if (this.dgDbDiffList.DataSource is System.Data.DataView)
				{
					DataView	dataView = (System.Data.DataView) this.dgDbDiffList.DataSource;
					row  = dataView[rowPosition].Row;
				}
				else
				{
					row = null;
				}
				this.dgDbDiffList.Select (rowPosition);
				this.FireRowSelectEvent (this,new RowClickEventArgs(row,_itemTypeInfo,_databaseIndex));
			}
		}
		private void dgDbDiffList_DataSourceChanged(object sender,EventArgs e)
		{
		}
		private void dgDbDiffList_Navigate(object sender,NavigateEventArgs ne)
		{
		}

		/// <summary>
		/// The filter is set on the table's DefaultView. Any other binding to that DefaultView sees
		/// the same filter.
		/// </summary>
		public override void SetData(System.Data.DataTable data,DatabaseObjectTypes itemTypeInfo)
		{
			_itemTypeInfo = itemTypeInfo;
			if (isDiff(data))
			{
				data.DefaultView.RowFilter = this.GetFilterExpression();
			}

			// The style is keyed by table name. A later table with the same name reuses the first
			// style even if its columns differ.
			if (! this.dgDbDiffList.TableStyles.Contains(data.TableName) )
				this.dgDbDiffList.TableStyles.Add (this.CreateTableStyle(data, itemTypeInfo, DataGridHelper.FirstColum.All));

		
			data.DefaultView.AllowEdit = true;
			this.dgDbDiffList.ReadOnly = false;
			this.dgDbDiffList.DataSource = data.DefaultView;
			if (data != null && data.Rows.Count > 0)
			{
				// Gives subscribers an initial OnRowSelect for the row the grid starts on.
				this.ShowSelectedItem (dgDbDiffList.CurrentRowIndex);
			}
		}
		/// <summary>
		/// This overload replaces any RowFilter already on the caller's view with the comparison
		/// filter.
		/// </summary>
		public override void SetData(System.Data.DataView data, DatabaseObjectTypes itemTypeInfo)
		{
			_itemTypeInfo = itemTypeInfo;
			if (isDiff(data.Table))
			{
				data.RowFilter = this.GetFilterExpression();
			}

			if (! this.dgDbDiffList.TableStyles.Contains (data.Table.TableName) ) 
				this.dgDbDiffList.TableStyles.Add (this.CreateTableStyle(data.Table, itemTypeInfo, DataGridHelper.FirstColum.All));

		
			data.AllowEdit = true;
			this.dgDbDiffList.ReadOnly = false;
			this.dgDbDiffList.DataSource = data;
			if (data != null && data.Count > 0)
			{
				this.ShowSelectedItem (dgDbDiffList.CurrentRowIndex);
			}
		}
		public override void SetData(System.Data.DataTable data, string filterExpression, DatabaseObjectTypes itemTypeInfo)
		{
			_itemTypeInfo = itemTypeInfo;
			// Each list filters its own view: the diff table is shared by the lists of every kind.
			DataView view = new DataView(data);
			// The caller's filter comes first. For example, "Name = 'x'" becomes "Name = 'x' AND
			// isDifferent = False " when the option is true.
			view.RowFilter = filterExpression;
			if (isDiff(data))
			{
				// Appending with AND keeps the caller's filter and the comparison filter both in
				// force.
				if (view.RowFilter.Length > 0)
					view.RowFilter += " AND " + GetFilterExpression();
				else
					view.RowFilter = GetFilterExpression();
			}
			if (! this.dgDbDiffList.TableStyles.Contains (data.TableName) )
				this.dgDbDiffList.TableStyles.Add (this.CreateTableStyle(data, itemTypeInfo, DataGridHelper.FirstColum.All));

			view.AllowEdit = true;
			this.dgDbDiffList.ReadOnly = false;
			this.dgDbDiffList.DataSource = view;
			if (data != null && view.Count > 0)
			{
				this.ShowSelectedItem (dgDbDiffList.CurrentRowIndex);
			}
		}
		/// <summary>
		/// Reads the config on each call, so a changed option takes effect at the next SetData.
		/// </summary>
		private string GetFilterExpression()
		{
			// isDifferent is False for objects that differ or are missing. A true option shows only
			// those, a false one every object.
			return
				ConfigInstance.Config.CompareOptions.GetCompareOptionBoolValue ("IsShowOnlyDifferent")
				? " isDifferent = False " : " isDifferent IS NOT NULL ";
		}

		protected  DataGridTableStyle  CreateTableStyle (DataTable data,DatabaseObjectTypes itemTypeInfo, DataGridHelper.FirstColum firstColumn)
		{
			// The property descriptors come from the binding context for the table itself. The
			// style's columns therefore follow the table's schema.
			PropertyDescriptorCollection props = this.BindingContext[data].GetItemProperties();
			return  DataGridHelper.TableStyle(data,props,this.dgDbDiffList,firstColumn);
		}

		private void dgDbDiffList_MouseUp (object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}

		/// <summary>
		/// Takes the row from the CurrencyManager's position instead of CurrentRowIndex. It maps
		/// that position to a DataRow the same way ShowSelectedItem does, but it does not reselect
		/// the row.
		/// </summary>
		private void dgDbDiffList_DoubleClick (object sender, System.EventArgs e)
		{
			int rowPosition = 0;
			CurrencyManager rowManager = (CurrencyManager) this.BindingContext[dgDbDiffList.DataSource];
			rowPosition = rowManager.Position;
			if (rowPosition > -1)
			{
				System.Data.DataRow row;

				if (this.dgDbDiffList.DataSource is System.Data.DataTable)
				{
					DataTable dataTable = (System.Data.DataTable) this.dgDbDiffList.DataSource;
					row  = dataTable.DefaultView[rowPosition].Row;
				}
				else if (this.dgDbDiffList.DataSource is System.Data.DataView)
				{
					DataView	dataView = (System.Data.DataView) this.dgDbDiffList.DataSource;
					row  = dataView[rowPosition].Row;
				}
				else
				{
					row = null;
				}
				this.FireRowDoubleClickEvent (this,new RowClickEventArgs(row,_itemTypeInfo,_databaseIndex));
			}
		}
		/// <summary>
		/// Fires on any cell change, including moves within the same row, so OnRowSelect can be
		/// raised several times for one row.
		/// </summary>
		private void dgDbDiffList_CurrentCellChanged(object sender, System.EventArgs e)
		{
			this.ShowSelectedItem (this.dgDbDiffList.CurrentRowIndex);
		}
	}
}
