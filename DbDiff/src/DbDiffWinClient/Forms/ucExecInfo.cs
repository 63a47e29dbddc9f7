/*
 * Details pane that shows an object's SQL script in a code colouring control. Init first runs the
 * base Init with the row, then asks the database's scripting object for the script and puts the
 * text in the editor. ShowForm opens a copy of the same content in a modal dialog.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using DbDiff.Common;
using DbDiff.DatabaseObject;

namespace DbDiff.DbDiffWinClient.Forms
{
	/// <summary>
	/// Summary description for ucExecInfo.
	/// </summary>
	public class ucExecInfo : ucItemInfoBase
	{
		#region Fields
		/// <summary>
		/// The database used for scripting; when it is null, the editor text is left unchanged.
		/// </summary>
		DatabaseInfo _database;
		private dbObjectsTable _dbobjectstable;
		private System.Windows.Forms.Label label1;
		private ucCodeColorize ucCodeColorize1;
		private System.ComponentModel.Container components;
		#endregion

		#region Constructor, Destructor
		public ucExecInfo(DataRow itemInfoRow, DatabaseInfo database, bool windowButton, dbObjectsTable dbobjectstable) : base (itemInfoRow, windowButton)
		{
			InitializeComponent();
			Init(itemInfoRow, database, windowButton, dbobjectstable);
		}

		private void CharAdded(Scintilla.ScintillaControl pSender, int ch)
		{
		}
		/// <summary>
		/// Public so that ucExec can point an existing instance at a new row instead of creating a
		/// new control.
		/// </summary>
		public void Init(DataRow itemInfoRow, DatabaseInfo database, bool windowButton, dbObjectsTable dbobjectstable)
		{
			Init(itemInfoRow, windowButton);
			// Set after the base Init, so it overrides whatever that call set.
			this._isButtons = false;
			_database = database;
			_dbobjectstable = dbobjectstable;
			if (database != null)
			{
				// Script is given the base fields _schema and _name together with the object kind.
				ucCodeColorize1.SetText(_database.DatabaseObjects.SqlScripting.Script(_schema, _name, dbobjectstable));
			}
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
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.ucCodeColorize1 = new ucCodeColorize();
			this.panelMain.SuspendLayout();
			this.panelButton.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelMain
			// 
			this.panelMain.Controls.Add(this.ucCodeColorize1);
			this.panelMain.Controls.Add(this.label1);
			this.panelMain.Name = "panelMain";
			this.panelMain.Controls.SetChildIndex(this.label1, 0);
			this.panelMain.Controls.SetChildIndex(this.ucCodeColorize1, 0);
			// 
			// panelButton
			// 
			this.panelButton.Name = "panelButton";
			// 
			// btnOk
			// 
			this.btnOk.Name = "btnOk";
			// 
			// btnCancel
			// 
			this.btnCancel.Name = "btnCancel";
			// 
			// btnModify
			// 
			this.btnModify.Name = "btnModify";
			// 
			// btnDelete
			// 
			this.btnDelete.Name = "btnDelete";
			// 
			// btnNew
			// 
			this.btnNew.Name = "btnNew";
			// 
			// btnClose
			// 
			this.btnClose.Name = "btnClose";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(80, 16);
			this.label1.TabIndex = 4;
			this.label1.Text = "Text";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ucCodeColorize1
			// 
			this.ucCodeColorize1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ucCodeColorize1.Location = new System.Drawing.Point(0, 0);
			this.ucCodeColorize1.Name = "ucCodeColorize1";
			this.ucCodeColorize1.Size = new System.Drawing.Size(488, 288);
			this.ucCodeColorize1.TabIndex = 5;
			// 
			// ucExecInfo
			// 
			this.Name = "ucExecInfo";
			this.panelMain.ResumeLayout(false);
			this.panelButton.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Protected Methods
		/// <summary>
		/// The copy is created with windowButton false, and ShowDialog blocks until the dialog
		/// closes.
		/// </summary>
		protected override void ShowForm()
		{
			ucExecInfo formctrl = new ucExecInfo(this._itemInfoRow, this._database, false, _dbobjectstable);
			frmItemInfoForm frm = new frmItemInfoForm(formctrl);
			frm.ShowDialog();
		}
		#endregion
	}
}
