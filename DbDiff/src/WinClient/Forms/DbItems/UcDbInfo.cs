/*
 * Extends the registered-server control with a read-only Database field. The field is filled from
 * a DatabaseInfo when the control loads.
 */
using System.Drawing;
using System.Windows.Forms;
using DbDiff.Common.Model;

namespace DbDiff.WinClient.Forms.DbItems
{
	/// <summary>
	/// Summary description for UcDbInfo.
	/// </summary>
	public class UcDbInfo : UcRegisteredServer
	{
		private readonly DatabaseInfo	_dbInfo;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtDatabase;
		/// <summary>
		/// Does not call InitializeComponent and leaves _dbInfo unset.
		/// </summary>
		public UcDbInfo()
		{
		}

		public UcDbInfo(DatabaseInfo dbInfo) : base (dbInfo.Server)
		{
			InitializeComponent();
			_dbInfo = dbInfo;
			// This hides the button panel when UpdateForm runs at Load.
			_isButtons = false;
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.label3 = new System.Windows.Forms.Label();
			this.txtDatabase = new System.Windows.Forms.TextBox();
			this.panelMain.SuspendLayout();
			this.panelButton.SuspendLayout();
			this.SuspendLayout();
			// 
			// txtServer
			// 
			this.txtServer.Location = new System.Drawing.Point(104,48);
			this.txtServer.Name = "txtServer";
			this.txtServer.Text = "TESZT";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8,48);
			this.label1.Name = "label1";
			// 
			// txtAuthType
			// 
			this.txtAuthType.Location = new System.Drawing.Point(104,72);
			this.txtAuthType.Name = "txtAuthType";
			this.txtAuthType.Text = "Win";
			// 
			// txtUserName
			// 
			this.txtUserName.Location = new System.Drawing.Point(104,96);
			this.txtUserName.Name = "txtUserName";
			// 
			// lblUser
			// 
			this.lblUser.Location = new System.Drawing.Point(8,96);
			this.lblUser.Name = "lblUser";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8,72);
			this.label2.Name = "label2";
			// 
			// panelMain
			// 
			this.panelMain.Controls.Add(this.txtDatabase);
			this.panelMain.Controls.Add(this.label3);
			this.panelMain.Name = "panelMain";
			this.panelMain.Size = new System.Drawing.Size(408,248);
			this.panelMain.Controls.SetChildIndex(this.label3,0);
			this.panelMain.Controls.SetChildIndex(this.txtDatabase,0);
			this.panelMain.Controls.SetChildIndex(this.label1,0);
			this.panelMain.Controls.SetChildIndex(this.txtServer,0);
			this.panelMain.Controls.SetChildIndex(this.label2,0);
			this.panelMain.Controls.SetChildIndex(this.lblUser,0);
			this.panelMain.Controls.SetChildIndex(this.txtUserName,0);
			this.panelMain.Controls.SetChildIndex(this.txtAuthType,0);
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
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8,16);
			this.label3.Name = "label3";
			this.label3.TabIndex = 31;
			this.label3.Text = "Database";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtDatabase
			// 
			this.txtDatabase.Location = new System.Drawing.Point(104,16);
			this.txtDatabase.Name = "txtDatabase";
			this.txtDatabase.ReadOnly = true;
			this.txtDatabase.Size = new System.Drawing.Size(232,20);
			this.txtDatabase.TabIndex = 32;
			this.txtDatabase.Text = "";
			// 
			// UcDbInfo
			// 
			this.Name = "UcDbInfo";
			this.Size = new System.Drawing.Size(408,248);
			this.panelMain.ResumeLayout(false);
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
			base.Dispose (disposing);
		}

		protected override void UpdateForm ()
		{
			base.UpdateForm ();
		}
		/// <summary>
		/// Runs at Load before UpdateForm. The base work runs first, then the database name is
		/// filled.
		/// </summary>
		protected override void UpdateData ()
		{
			base.UpdateData ();
			this.txtDatabase.Text = _dbInfo.Name;
		}
	}
}
