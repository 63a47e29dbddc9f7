/*
 * The base list control holds a top title label, a database index, the current item type and two
 * row events. Subclasses override the SetData overloads, which throw NotImplementedException here.
 * Subclasses report rows through FireRowSelectEvent and FireRowDoubleClickEvent.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using DbDiff.Common.Helper;

namespace DbDiff.WinClient.Forms.DbItems
{
	/// <summary>
	/// Summary description for UcDbListBase.
	/// </summary>
	public class UcDbListBase : System.Windows.Forms.UserControl
	{
		public delegate void	OnRowClickEventHandler (object sender,RowClickEventArgs e);
		public event OnRowClickEventHandler OnRowSelect;
		public event OnRowClickEventHandler	OnRowDoubleClick;
		/// <summary>
		/// Set to -1 by the default constructor. Otherwise it is passed through unchanged in every
		/// RowClickEventArgs.
		/// </summary>
		protected int _databaseIndex;
		protected DatabaseObjectTypes _itemTypeInfo;
		protected string	_title;
		protected System.Windows.Forms.Label lblTitle;


		public DatabaseObjectTypes ItemTypeInfo
		{
			get { return _itemTypeInfo; }
		}

		public int DatabaseIndex 
		{
			get { return _databaseIndex;}
		}

		/// <summary>
		/// The setter updates the label text but not its visibility. A label hidden for an empty
		/// title stays hidden after a later title is set.
		/// </summary>
		public string Title 
		{
			get { return _title ; }
			set
			{
				_title = value;
				lblTitle.Text = _title;
			}
		}

		public UcDbListBase()
		{
			InitializeComponent();
			_databaseIndex = -1;
			_title = string.Empty;
		}

		/// <summary>
		/// The context menu is set on this control, and the label text is not set here. Subclasses
		/// assign lblTitle.Text from _title after their own InitializeComponent.
		/// </summary>
		public UcDbListBase(string title,System.Windows.Forms.ContextMenu contextMenu,int databaseIndex)
		{
			InitializeComponent();
			this.ContextMenu = contextMenu;
			_databaseIndex = databaseIndex;
			_title = title;
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.lblTitle = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			this.lblTitle.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitle.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.lblTitle.Location = new System.Drawing.Point(0, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(544, 23);
			this.lblTitle.TabIndex = 0;
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// UcDbListBase
			// 
			this.Controls.Add(this.lblTitle);
			this.Name = "UcDbListBase";
			this.Size = new System.Drawing.Size(544, 352);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if(disposing)
			{
				
			}
			base.Dispose (disposing);
		}
		/// <summary>
		/// Every overload must be overridden before it is called. The base version always throws.
		/// </summary>
		public virtual  void	SetData (DataTable data,DatabaseObjectTypes itemTypeInfo)
		{
			throw new NotImplementedException("ERROR: UcDbListBase.SetData(DataTable data, dbObjectsTable itemTypeInfo) is not implemented!");
		}

		public virtual void SetData(System.Data.DataView data,DatabaseObjectTypes itemTypeInfo)
		{
			throw new NotImplementedException("ERROR: UcDbListBase.SetData(DataView data, dbObjectsTable itemTypeInfo) is not implemented!");
		}

		public virtual void SetData(System.Data.DataTable data,string filterExpression,DatabaseObjectTypes itemTypeInfo)
		{
			throw new NotImplementedException("ERROR: UcDbListBase.SetData(DataTable data, string filterExpression, dbObjectsTable itemTypeInfo) is not implemented!");
		}
		/// <summary>
		/// Vyvolá událost OnRowSelect
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void FireRowSelectEvent (object sender,RowClickEventArgs e)
		{
			if (OnRowSelect != null)
				this.OnRowSelect (sender,e);
		}
		/// <summary>
		/// Vyvolá událost OnRowDoubleClick
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void FireRowDoubleClickEvent (object sender, RowClickEventArgs e)
		{
			if (OnRowDoubleClick != null)
				this.OnRowDoubleClick (sender,e);
		}
	}
}
