/*
 * Shows a list of database objects in a WinForms DataGrid and reports the row the user selects or
 * double-clicks through the base class's events. Each SetData overload records the object-type
 * info and narrows the view to differing objects when the table has an IsDifferent column. It then
 * adds a column style once per table name through DataGridHelper, binds the view and announces the
 * current row. The selection and double-click handlers map the grid position back to a DataRow of
 * the bound source and pass it, with the type info and database index, in a RowClickEventArgs.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DbDiff.DbDiffWinClient.Controls;

namespace DbDiff.DbDiffWinClient.Forms
{

	/// <summary>
	/// 以<see cref="System.Windows.Forms.DataGrid"/> 显示数据库对象列表.
	/// </summary>
		
	public class ucDbDiffList : ucDbListBase
	{
		/// <summary>
		/// Marks a table as comparison output. isDiff tests for this column; DataGridHelper then
		/// adds the image column and shows every column.
		/// </summary>
		private const string ISDIFFERENT="IsDifferent";
		private System.Windows.Forms.DataGrid dgDbDiffList;
		private System.ComponentModel.Container components = null;

		public static bool isDiff(DataTable data)
		{
			return data.Columns.Contains( ISDIFFERENT );
		}

		/// <summary>
		/// Leaves the grid without a context menu; the title label is shown only when the base
		/// class's _title is non-empty.
		/// </summary>
		private ucDbDiffList()
		{
			InitializeComponent();

			dgDbDiffList.ContextMenu = null;

			lblTitle.Visible = _title.Length > 0;
			lblTitle.Text = _title;
		}

		public ucDbDiffList(string title, ContextMenu contextMenu, int databaseIndex) : base(title, contextMenu, databaseIndex)
		{
			InitializeComponent();


			dgDbDiffList.ContextMenu = contextMenu;
			
			lblTitle.Visible = _title.Length > 0;
			lblTitle.Text = _title;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		 
		

		/// <summary>
		/// 将<c>DataTable</c> 设为<see cref="System.Windows.Forms.DataGrid"/> 的<see cref="System.Windows.Forms.DataGrid.DataSource">数据源</see>.
		/// </summary>
		/// <param name="data">要显示的<c>DataTable</c>.</param>
		/// <param name="itemTypeInfo">当前显示数据类型的数据库信息.</param>
		public override void SetData(DataTable data, DbDiff.Common.dbObjectsTable itemTypeInfo)
		{
			_itemTypeInfo=itemTypeInfo;
			// The diff filter replaces any earlier RowFilter on each call; a table without the
			// IsDifferent column keeps whatever filter its default view already has.
			if(isDiff(data))data.DefaultView.RowFilter= GetFilterExpression( );
			// Styles are keyed by table name, so the one built on the first call is reused later
			// even if the table's columns or captions have changed since.
			if(!dgDbDiffList.TableStyles.Contains( data.TableName))
				dgDbDiffList.TableStyles.Add( CreateTableStyle(data,itemTypeInfo, DataGridHelper.FirstColum.All  ));
			data.DefaultView.AllowEdit = true;
			dgDbDiffList.ReadOnly = false;
			dgDbDiffList.DataSource = data.DefaultView;
			
			// Reports the current row right after binding, so listeners see a selection without
			// waiting for a cell change.
			if(data != null && data.Rows.Count>0)
			{
				ShowSelectedItem(dgDbDiffList.CurrentRowIndex); 
			}
		}

			/// <summary>
			/// 将<c>DataView</c> 设为<see cref="System.Windows.Forms.DataGrid"/> 的<see cref="System.Windows.Forms.DataGrid.DataSource">数据源</see>.
			/// </summary>
			/// <param name="data">要显示的<c>DataView</c>.</param>
			/// <param name="itemTypeInfo">当前显示数据类型的数据库信息.</param>
		public override void SetData(DataView data, DbDiff.Common.dbObjectsTable itemTypeInfo)
		{
			_itemTypeInfo=itemTypeInfo;
			if(isDiff(data.Table))data.RowFilter= GetFilterExpression( );
			if(!dgDbDiffList.TableStyles.Contains( data.Table.TableName))
				dgDbDiffList.TableStyles.Add( CreateTableStyle(data.Table,itemTypeInfo, DataGridHelper.FirstColum.All ));
			data.AllowEdit = true;
			dgDbDiffList.ReadOnly = false;
			dgDbDiffList.DataSource = data;
			// Counts the rows left after the filter, unlike the DataTable overloads, which count
			// all rows of the table.
			if(data.Count>0)
				{
					ShowSelectedItem(dgDbDiffList.CurrentRowIndex); 
				}
		}

		/// <summary>
		/// 将<c>DataTable</c> 设为<see cref="System.Windows.Forms.DataGrid"/> 的<see cref="System.Windows.Forms.DataGrid.DataSource">数据源</see>.
		/// </summary>
		/// <param name="data">要显示的<c>DataTable</c>.</param>
		/// <param name="filterExpression">筛选条件 可以为null或 ""</param>
		/// <param name="itemTypeInfo">当前显示数据类型的数据库信息.</param>
		public override void SetData(DataTable data, string filterExpression,DbDiff.Common.dbObjectsTable itemTypeInfo)
		{
			_itemTypeInfo=itemTypeInfo;
			data.DefaultView.RowFilter = filterExpression;
			if(isDiff(data))
			{
				// The caller's filter comes first and the diff filter is joined with AND. Example:
				// "Name LIKE 'a%'" with show-only-different on becomes "Name LIKE 'a%' AND
				// isDifferent = False ".
				if(data.DefaultView.RowFilter.Length > 0)
					data.DefaultView.RowFilter += " AND " + GetFilterExpression( );
				else
					data.DefaultView.RowFilter = GetFilterExpression( );
			}
			if(!dgDbDiffList.TableStyles.Contains( data.TableName))
				dgDbDiffList.TableStyles.Add( CreateTableStyle(data,itemTypeInfo, DataGridHelper.FirstColum.All));
			data.DefaultView.AllowEdit = true;
			dgDbDiffList.ReadOnly = false;
			dgDbDiffList.DataSource = data.DefaultView;
			if(data.Rows.Count>0)
				{
					ShowSelectedItem(dgDbDiffList.CurrentRowIndex); 
				}
		}

		/// <summary>
		/// 获取过滤条件
		/// </summary>
		private string GetFilterExpression( )
		{
			// isDifferent is False for objects that differ or are missing. A true option shows only
			// those, a false one every object.
			string filterExpression =
				DbDiff.Common.Config.Instance.CompareOptions.GetCompareOptionBoolValue("IsShowOnlyDifferent")
				? " isDifferent = False " : " isDifferent IS NOT NULL ";
			return filterExpression;
		}



		/// <summary>
		/// 为<see cref="System.Windows.Forms.DataGrid">DataGrid</see> 创建显示风格.
		/// </summary>
		/// <param name="data">要显示的<c>DataTable</c>.</param>
		/// <param name="itemTypeInfo">当前显示数据类型的数据库信息.</param>
		/// <param name="firstColumn">开始显示的列.</param>
		/// <returns>带有显示风格的一个<see cref="System.Windows.Forms.DataGridTableStyle"/> </returns>
		protected DataGridTableStyle CreateTableStyle(DataTable data, DbDiff.Common.dbObjectsTable itemTypeInfo, DataGridHelper.FirstColum firstColumn)
		{			
			// The descriptors come from the binding list the form builds over this table, so each
			// column style is bound to the same item properties the grid uses.
			PropertyDescriptorCollection pcol = this.BindingContext[data].GetItemProperties();
			return DataGridHelper.TableStyle(data,pcol,dgDbDiffList, firstColumn);
		
		}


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
			// ucDbDiffList
			// 
			this.Controls.Add(this.dgDbDiffList);
			this.Name = "ucDbDiffList";
			this.Size = new System.Drawing.Size(656, 416);
			this.Controls.SetChildIndex(this.lblTitle, 0);
			this.Controls.SetChildIndex(this.dgDbDiffList, 0);
			((System.ComponentModel.ISupportInitialize)(this.dgDbDiffList)).EndInit();
			this.ResumeLayout(false);

		}
		#region "events"
		private void dgDbDiffList_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}
		private void dgDbDiffList_DoubleClick(object sender, System.EventArgs e)
		{
			int position = 0 ;
			// Position is the index within the bound list, or -1 when the list has no current
			// item.
			CurrencyManager cm = (CurrencyManager)this.BindingContext[dgDbDiffList.DataSource];
			position = cm.Position;
			if(position > -1)
			{
				DataRow row;
				if(dgDbDiffList.DataSource is DataTable)
				{
					DataTable table = (DataTable) dgDbDiffList.DataSource;
					row= table.DefaultView[ position].Row; 
				}
				else if(dgDbDiffList.DataSource is DataView)
				{
					DataView view = (DataView) dgDbDiffList.DataSource;
					row = view[position].Row;
				}
				else
				{
					// For any other kind of source the event still fires, but with a null row.
					row = null;
				}
				FireRowDoubleClickEvent(this, new RowClickEventArgs(row,_itemTypeInfo,_databaseIndex));
			}
		}
		private void dgDbDiffList_CurrentCellChanged(object sender, System.EventArgs e)
		{
			// Runs on every current-cell move, including moves within the same row, so listeners
			// may get repeated select events for one row.
			ShowSelectedItem(dgDbDiffList.CurrentRowIndex);
		}

		private void ShowSelectedItem(int rowPosition)
		{
			if( rowPosition > -1 )
			{
				DataRow row;
				if(dgDbDiffList.DataSource is DataTable)
				{
					DataTable table = (DataTable) dgDbDiffList.DataSource;
					row= table.DefaultView[rowPosition].Row; 
				}
				else if(dgDbDiffList.DataSource is DataView)
				{
					DataView view = (DataView) dgDbDiffList.DataSource;
					row = view[rowPosition].Row;
				}
				else
				{
					row = null;
				}
				// Highlights the whole row before listeners are told about it.
				dgDbDiffList.Select(rowPosition);
				FireRowSelectEvent(this, new RowClickEventArgs(row,_itemTypeInfo,_databaseIndex));

			}
		}
		#endregion

		
		private void dgDbDiffList_DataSourceChanged(object sender, EventArgs e)
		{
		}

		private void dgDbDiffList_Navigate(object sender, System.Windows.Forms.NavigateEventArgs ne)
		{
		}

	}
}
