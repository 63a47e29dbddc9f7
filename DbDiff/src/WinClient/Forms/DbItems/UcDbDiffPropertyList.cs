/*
 * Shows a single data row as property/value pairs in a two-column ListView. The SetData overloads
 * require exactly one row and throw an ApplicationException otherwise. Resizing keeps the value
 * column filling the width that remains.
 */
using System;

using System.Windows.Forms;
using DbDiff.Common.Helper;


namespace DbDiff.WinClient.Forms.DbItems
{
	/// <summary>
	/// Summary description for UcDbDiffPropertyList.
	/// </summary>
	public class UcDbDiffPropertyList : UcDbListBase
	{
		private System.Windows.Forms.ColumnHeader columnHeaderPropertyName;
		private System.Windows.Forms.ColumnHeader columnHeaderValue;
		private System.Windows.Forms.ListView lvProperties;
		private System.Windows.Forms.Panel panelTitle;

		public UcDbDiffPropertyList()
		{
			InitializeComponent();
			this.lvProperties.BorderStyle = BorderStyle.None;
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.lvProperties = new System.Windows.Forms.ListView();
			this.columnHeaderPropertyName = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderValue = new System.Windows.Forms.ColumnHeader();
			this.panelTitle = new System.Windows.Forms.Panel();
			this.panelTitle.SuspendLayout();
			this.SuspendLayout();
			// 
			// lvProperties
			// 
			this.lvProperties.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.columnHeaderPropertyName,
				this.columnHeaderValue});
			this.lvProperties.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvProperties.Name = "lvProperties";
			this.lvProperties.View = System.Windows.Forms.View.Details;
			this.lvProperties.Resize += new System.EventHandler(this.lvProperties_Resize);
			// 
			// columnHeaderPropertyName
			// 
			this.columnHeaderPropertyName.Text = "Property";
			this.columnHeaderPropertyName.Width = 200;
			// 
			// columnHeaderValue
			// 
			this.columnHeaderValue.Text = "Value";
			// 
			// UcDbDiffPropertyList
			// 
			this.Controls.Add(this.lvProperties);
			this.Name = "UcDbDiffPropertyList";
			this.Controls.SetChildIndex(this.lvProperties, 0);
			this.panelTitle.ResumeLayout(false);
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

		public override void SetData(System.Data.DataTable data,DatabaseObjectTypes itemTypeInfo)
		{
			_itemTypeInfo = itemTypeInfo;
			if (data.Rows.Count != 1)
				throw new ApplicationException ("ERROR: Invalid data!");
			
			PopulatePropertyList (data.DefaultView);
		}
		public override void SetData(System.Data.DataView data, DatabaseObjectTypes itemTypeInfo)
		{
			_itemTypeInfo = itemTypeInfo;
			if (data.Count != 1)
				throw new ApplicationException ("ERROR: Invalid data!");
			
			PopulatePropertyList (data);
		}
		/// <summary>
		/// The filter expression is ignored here. The single-row check applies to the whole table,
		/// not to a filtered view.
		/// </summary>
		public override void SetData(System.Data.DataTable data, string filterExpression, DatabaseObjectTypes itemTypeInfo)
		{
			_itemTypeInfo = itemTypeInfo;
			if (data.Rows.Count != 1)
				throw new ApplicationException ("ERROR: Invalid data!");
			
			PopulatePropertyList (data.DefaultView);
		}
		/// <summary>
		/// Adds one item per table column, reading the value from the view's first row. DBNull
		/// values show as an empty string through ToString.
		/// </summary>
		private void PopulatePropertyList (System.Data.DataView data)
		{
			this.lvProperties.Items.Clear();
			foreach (System.Data.DataColumn column in data.Table .Columns)
			{
				System.Windows.Forms.ListViewItem	item = new ListViewItem (new string[]{column.ColumnName, (data[0][column.ColumnName]).ToString() });
				this.lvProperties.Items.Add (item);
			}
		}
		private void lvProperties_Resize(object sender, System.EventArgs e)
		{
			lvProperties.Columns[0].Width = 200;
			// The 14 pixels are held back from the value column's width. For example, a list 500
			// pixels wide gets a value column 500 - 200 - 14 = 286 pixels wide.
			lvProperties.Columns[1].Width = lvProperties.Width - lvProperties.Columns[0].Width - 14;
		}
	}
}
