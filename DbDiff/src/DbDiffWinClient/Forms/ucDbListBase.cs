/*
 * Provides a base user control for lists of database objects, with a title label docked at the
 * top, a database index, item-type info, and row select and double-click events. Subclasses supply
 * the list itself by overriding the SetData overloads. They raise events to subscribers through
 * the protected Fire methods. Both constructors run InitializeComponent first, so lblTitle exists
 * before anything writes to it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using System.Data;
using DbDiff.Common;

namespace DbDiff.DbDiffWinClient.Forms
{
	public class ucDbListBase : System.Windows.Forms.UserControl
	{
		protected string _title;
		/// <summary>
		/// Returned by ItemTypeInfo; nothing in this class assigns it, so it stays null unless a
		/// subclass sets it, for example in SetData.
		/// </summary>
		protected dbObjectsTable _itemTypeInfo; 
        /// <summary>
        /// Set to -1 by the parameterless constructor when no database index is given.
        /// </summary>
        protected int _databaseIndex;
        protected System.Windows.Forms.Label lblTitle;
		#region Events
        public delegate void OnRowClickEventHandler(object sender, RowClickEventArgs e);
        public event OnRowClickEventHandler OnRowSelect;
        public event OnRowClickEventHandler OnRowDoubleClick;
        #endregion
		
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        
        #region Properties	
		public dbObjectsTable ItemTypeInfo
		{
            get { return _itemTypeInfo; }
        }

        public int DatabaseIndex
        {
            get { return _databaseIndex; }
        }

		public string Title
		{
            get { return _title; }
            set
            {
                _title = value;
                // Keeps the visible label in step with the stored title; this relies on
                // InitializeComponent having already created lblTitle.
                lblTitle.Text = _title;
            }
        }
        #endregion
		
        #region CTOR DTOR
        public ucDbListBase()
		{
        	// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			
			this.ContextMenu = null;
			_databaseIndex = -1;
			_title = string.Empty;
		}
		
		public ucDbListBase(string title, ContextMenu contextMenu, int databaseIndex)
		{
        	// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			
			this.ContextMenu = contextMenu;	
			_databaseIndex = databaseIndex;
			_title = title;
		}
		
        #endregion
		/// <summary>
		/// Every SetData overload in this class throws NotImplementedException, so a subclass must
		/// override each overload its callers use.
		/// </summary>
		public virtual void SetData(DataTable data, dbObjectsTable itemTypeInfo)
		{
            throw new NotImplementedException("ERROR: ucDbListBase.SetData(DataTable data, dbObjectsTable itemTypeInfo) is not implemented!");
        }

        public virtual void SetData(DataView data, dbObjectsTable itemTypeInfo)
        {
            throw new NotImplementedException("ERROR: ucDbListBase.SetData(DataView data, dbObjectsTable itemTypeInfo) is not implemented!");
        }

        public virtual void SetData(DataTable data, string filterExpression, dbObjectsTable itemTypeInfo)
        {
            throw new NotImplementedException("ERROR: ucDbListBase.SetData(DataTable data, string filterExpression, dbObjectsTable itemTypeInfo) is not implemented!");
        }
        #region Component Designer generated code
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

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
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
            // ucDbListBase
            // 
            this.Controls.Add(this.lblTitle);
            this.Name = "ucDbListBase";
            this.Size = new System.Drawing.Size(544, 352);
            this.ResumeLayout(false);

		}
		#endregion
		
		#region ListBox events delegations
		protected void FireRowSelectEvent(object sender, RowClickEventArgs e)
		{
            // An event with no handlers is null, so invoking it unchecked would throw
            // NullReferenceException.
            if (this.OnRowSelect != null)
            {
                this.OnRowSelect(sender, e);
            }
        }
			
		protected void FireRowDoubleClickEvent(object sender, RowClickEventArgs e)
		{
            // Same null guard as FireRowSelectEvent; the caller's sender is passed on unchanged.
            if (this.OnRowDoubleClick != null)
            {
                this.OnRowDoubleClick(sender, e);
            }
        }
        #endregion
	}
}
