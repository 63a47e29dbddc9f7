/*
 * Shows one registered server's name, authentication type and user in read-only text boxes placed
 * on the inherited main panel. Either constructor fixes the server object once; UpdateData then
 * copies its three fields into the boxes as text.
 */
using DbDiff.Common.Model;
using System.Drawing;
using System.Windows.Forms;

namespace DbDiff.WinClient.Forms.DbItems
{
	/// <summary>
	/// Summary description for UcRegisteredServer.
	/// </summary>
	public class UcRegisteredServer : UcDbDiffBase
	{
		/// <summary>
		/// Set once by either constructor and read by UpdateData, so it must not be null when
		/// UpdateData runs.
		/// </summary>
		private readonly RegisteredServer _registeredServer;
		protected System.Windows.Forms.Label label1;
		protected System.Windows.Forms.Label label2;
		protected System.Windows.Forms.Label lblUser;
		protected System.Windows.Forms.TextBox txtAuthType;
		protected System.Windows.Forms.TextBox txtServer;
		protected System.Windows.Forms.TextBox txtUserName;

		public UcRegisteredServer()
		{
			InitializeComponent();
			// The designer path gets a placeholder server so UpdateData has an object to read.
			_registeredServer = new RegisteredServer("TESZT");
		}

		public UcRegisteredServer(RegisteredServer  registeredServer)
		{
			InitializeComponent();
            // This panel only displays details, so the action buttons are hidden.
            _isButtons = false;
			_registeredServer = registeredServer;
		}

		#region Component Designer generated code
		/// <summary>
		/// panelMain and the buttons come from the base class, whose constructor runs first, so
		/// they already exist when this adds controls to them.
		/// </summary>
		private void InitializeComponent()
		{
			this.txtServer = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.txtAuthType = new System.Windows.Forms.TextBox();
			this.txtUserName = new System.Windows.Forms.TextBox();
			this.lblUser = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.panelMain.SuspendLayout();
			this.panelButton.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelMain
			// 
			this.panelMain.Controls.Add(this.txtAuthType);
			this.panelMain.Controls.Add(this.txtUserName);
			this.panelMain.Controls.Add(this.lblUser);
			this.panelMain.Controls.Add(this.label2);
			this.panelMain.Controls.Add(this.txtServer);
			this.panelMain.Controls.Add(this.label1);
			this.panelMain.Name = "panelMain";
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
			// txtServer
			// 
			this.txtServer.Location = new System.Drawing.Point(104,8);
			this.txtServer.Name = "txtServer";
			this.txtServer.ReadOnly = true;
			this.txtServer.Size = new System.Drawing.Size(232,20);
			this.txtServer.TabIndex = 26;
			this.txtServer.Text = "";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8,8);
			this.label1.Name = "label1";
			this.label1.TabIndex = 25;
			this.label1.Text = "Server";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtAuthType
			// 
			this.txtAuthType.Location = new System.Drawing.Point(104,32);
			this.txtAuthType.Name = "txtAuthType";
			this.txtAuthType.ReadOnly = true;
			this.txtAuthType.Size = new System.Drawing.Size(152,20);
			this.txtAuthType.TabIndex = 30;
			this.txtAuthType.Text = "";
			// 
			// txtUserName
			// 
			this.txtUserName.Location = new System.Drawing.Point(104,56);
			this.txtUserName.Name = "txtUserName";
			this.txtUserName.ReadOnly = true;
			this.txtUserName.Size = new System.Drawing.Size(152,20);
			this.txtUserName.TabIndex = 28;
			this.txtUserName.Text = "";
			// 
			// lblUser
			// 
			this.lblUser.Location = new System.Drawing.Point(8,56);
			this.lblUser.Name = "lblUser";
			this.lblUser.Size = new System.Drawing.Size(72,23);
			this.lblUser.TabIndex = 29;
			this.lblUser.Text = "User";
			this.lblUser.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8,32);
			this.label2.Name = "label2";
			this.label2.TabIndex = 27;
			this.label2.Text = "Authentication";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// UcRegisteredServer
			// 
			this.Name = "UcRegisteredServer";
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

		/// <summary>
		/// Runs on Load, not in the constructor, so the text boxes show the server as it is at that
		/// moment.
		/// </summary>
		protected override void UpdateData ()
		{
			this.txtServer.Text = _registeredServer.Name;
			this.txtAuthType.Text = _registeredServer.AuthType.ToString() ;
			this.txtUserName.Text = _registeredServer.User;
		}
	}
}
