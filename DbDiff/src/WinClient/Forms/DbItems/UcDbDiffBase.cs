/*
 * A base user control that lays out a main panel filling the control above a bottom panel of six
 * buttons. On Load it calls UpdateData and then UpdateForm. Subclasses override those hooks to
 * fill and show their content.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DbDiff.WinClient.Forms.DbItems
{
	/// <summary>
	/// Summary description for UcDbDiffBase.
	/// </summary>
	public class UcDbDiffBase : UserControl
	{
		protected Button btnCancel;
		protected Button btnClose;
		protected Button btnDelete;
		protected Button btnModify;
		protected Button btnNew;
		protected Button btnOk;
		protected Panel panelButton;
		protected Panel panelMain;
		/// <summary>
		/// Defaults to false, so the button panel is hidden unless a subclass sets this to true
		/// before Load.
		/// </summary>
		protected bool _isButtons;

		public UcDbDiffBase()
		{
			InitializeComponent();
		}
		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.panelMain = new System.Windows.Forms.Panel();
			this.panelButton = new System.Windows.Forms.Panel();
			this.btnClose = new System.Windows.Forms.Button();
			this.btnNew = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnModify = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.panelButton.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelMain
			// 
			this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelMain.Location = new System.Drawing.Point(0,0);
			this.panelMain.Name = "panelMain";
			this.panelMain.Size = new System.Drawing.Size(488,288);
			this.panelMain.TabIndex = 0;
			// 
			// panelButton
			// 
			this.panelButton.Controls.Add(this.btnClose);
			this.panelButton.Controls.Add(this.btnNew);
			this.panelButton.Controls.Add(this.btnDelete);
			this.panelButton.Controls.Add(this.btnModify);
			this.panelButton.Controls.Add(this.btnCancel);
			this.panelButton.Controls.Add(this.btnOk);
			this.panelButton.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButton.Location = new System.Drawing.Point(0,248);
			this.panelButton.Name = "panelButton";
			this.panelButton.Size = new System.Drawing.Size(488,40);
			this.panelButton.TabIndex = 1;
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(408,8);
			this.btnClose.Name = "btnClose";
			this.btnClose.TabIndex = 5;
			this.btnClose.Text = "Close";
			// 
			// btnNew
			// 
			this.btnNew.Location = new System.Drawing.Point(168,8);
			this.btnNew.Name = "btnNew";
			this.btnNew.TabIndex = 4;
			this.btnNew.Text = "New";
			// 
			// btnDelete
			// 
			this.btnDelete.Location = new System.Drawing.Point(88,8);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.TabIndex = 3;
			this.btnDelete.Text = "Delete";
			// 
			// btnModify
			// 
			this.btnModify.Location = new System.Drawing.Point(8,8);
			this.btnModify.Name = "btnModify";
			this.btnModify.TabIndex = 2;
			this.btnModify.Text = "Modify";
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(328,8);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Cancel";
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(248,8);
			this.btnOk.Name = "btnOk";
			this.btnOk.TabIndex = 0;
			this.btnOk.Text = "Ok";
			// 
			// UcDbDiffBase
			// 
			this.Controls.Add(this.panelButton);
			this.Controls.Add(this.panelMain);
			this.Name = "UcDbDiffBase";
			this.Size = new System.Drawing.Size(488,288);
			this.Load += new System.EventHandler(this.ucDbDiffBase_Load);
			this.panelButton.ResumeLayout(false);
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
			base.Dispose( disposing );
		}
		protected virtual void ucDbDiffBase_Load (object sender,EventArgs e)
		{
			// Data is read first so that UpdateForm overrides can depend on it.
			UpdateData();
			UpdateForm();
		}

		#region Method 
		protected virtual void UpdateForm()
		{
			this.panelButton.Visible = this._isButtons;
		}

		protected virtual void UpdateData ()
		{
		}
		protected virtual void SaveData ()
		{
		}
		#endregion
	}
}
