/*
 * Dialog that lets the user pick a registered server and one of its databases, and hands the
 * choice back as a DatabaseInfo. The server combo is filled from
 * Config.Instance.RegisteredServers. Choosing a server or pressing Refresh asks that server for
 * its database list through DbHelper. UpdateFormView uses the database and server fields, which
 * hold what the form was opened with, to preselect entries. btnOk_Click then replaces database
 * with a new DatabaseInfo built from the current selections and writes the ignore-options checkbox
 * into the global compare options.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DbDiff.DbDiffWinClient.Helper;
using DbDiff.DatabaseObject;
using DbDiff.Common;

namespace DbDiff.DbDiffWinClient.Forms
{
	/// <summary>
	/// Summary description for frmConnectDb.
	/// </summary>
	public class frmConnectDb : frmDialogBase
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cmbRegisteredServers;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox cmbDatabases;
		private System.Windows.Forms.Button btnRegisterServer;
		private System.Windows.Forms.Button btnRefreshDbList;
        /// <summary>
        /// Starts as the constructor's argument and holds the selected database once OK is
        /// accepted.
        /// </summary>
        private DatabaseInfo database;
		private System.Windows.Forms.CheckBox chkIsIgnoreOptions;
		/// <summary>
		/// Stays null when the form is opened for an existing database, so only database can drive
		/// the preselection then.
		/// </summary>
		private RegisteredServer server;

        /// <summary>
        /// Until OK is accepted this returns the value given to the constructor.
        /// </summary>
        public DatabaseInfo Database
		{
			get { return database; }
		}
		
        /// <summary>
        /// Opened for an existing database, so the form can preselect its server and name.
        /// </summary>
        public frmConnectDb(DatabaseInfo database)
		{
			InitializeComponent();
			this.database = database;
			this.server = null;
		}
		
        /// <summary>
        /// Opened from a server; the empty database name stands for "no database chosen yet".
        /// </summary>
        public frmConnectDb(RegisteredServer server)
		{
			InitializeComponent();
            this.database = new DatabaseInfo(server, "");
			this.server = server;
		}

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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.cmbRegisteredServers = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.cmbDatabases = new System.Windows.Forms.ComboBox();
			this.btnRegisterServer = new System.Windows.Forms.Button();
			this.btnRefreshDbList = new System.Windows.Forms.Button();
			this.chkIsIgnoreOptions = new System.Windows.Forms.CheckBox();
			this.groupMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnOk
			// 
			this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnOk.Location = new System.Drawing.Point(298, 130);
			this.btnOk.Name = "btnOk";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(378, 130);
			this.btnCancel.Name = "btnCancel";
			// 
			// groupMain
			// 
			this.groupMain.Controls.Add(this.chkIsIgnoreOptions);
			this.groupMain.Controls.Add(this.btnRefreshDbList);
			this.groupMain.Controls.Add(this.cmbDatabases);
			this.groupMain.Controls.Add(this.label2);
			this.groupMain.Controls.Add(this.cmbRegisteredServers);
			this.groupMain.Controls.Add(this.label1);
			this.groupMain.Controls.Add(this.btnRegisterServer);
			this.groupMain.Name = "groupMain";
			this.groupMain.Size = new System.Drawing.Size(458, 122);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 16);
			this.label1.Name = "label1";
			this.label1.TabIndex = 0;
			this.label1.Text = "Registered servers";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmbRegisteredServers
			// 
			this.cmbRegisteredServers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbRegisteredServers.Location = new System.Drawing.Point(112, 16);
			this.cmbRegisteredServers.Name = "cmbRegisteredServers";
			this.cmbRegisteredServers.Size = new System.Drawing.Size(208, 21);
			this.cmbRegisteredServers.TabIndex = 1;
			this.cmbRegisteredServers.SelectedIndexChanged += new System.EventHandler(this.cmbRegisteredServers_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 56);
			this.label2.Name = "label2";
			this.label2.TabIndex = 2;
			this.label2.Text = "Databases";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmbDatabases
			// 
			this.cmbDatabases.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDatabases.Location = new System.Drawing.Point(112, 56);
			this.cmbDatabases.Name = "cmbDatabases";
			this.cmbDatabases.Size = new System.Drawing.Size(208, 21);
			this.cmbDatabases.TabIndex = 4;
			// 
			// btnRegisterServer
			// 
			this.btnRegisterServer.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnRegisterServer.Location = new System.Drawing.Point(328, 16);
			this.btnRegisterServer.Name = "btnRegisterServer";
			this.btnRegisterServer.Size = new System.Drawing.Size(120, 23);
			this.btnRegisterServer.TabIndex = 2;
			this.btnRegisterServer.Text = "&Register server...";
			this.btnRegisterServer.Click += new System.EventHandler(this.btnRegisterServer_Click);
			// 
			// btnRefreshDbList
			// 
			this.btnRefreshDbList.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnRefreshDbList.Location = new System.Drawing.Point(328, 56);
			this.btnRefreshDbList.Name = "btnRefreshDbList";
			this.btnRefreshDbList.Size = new System.Drawing.Size(64, 23);
			this.btnRefreshDbList.TabIndex = 5;
			this.btnRefreshDbList.Text = "Refresh";
			this.btnRefreshDbList.Click += new System.EventHandler(this.btnRefreshDbList_Click);
			// 
			// chkIsIgnoreOptions
			// 
			this.chkIsIgnoreOptions.Location = new System.Drawing.Point(112, 88);
			this.chkIsIgnoreOptions.Name = "chkIsIgnoreOptions";
			this.chkIsIgnoreOptions.Size = new System.Drawing.Size(336, 24);
			this.chkIsIgnoreOptions.TabIndex = 6;
			this.chkIsIgnoreOptions.Text = "Ignore general compare options";
			// 
			// frmConnectDb
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(458, 159);
			this.Name = "frmConnectDb";
			this.Text = "Connect";
			this.groupMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void btnRegisterServer_Click(object sender, System.EventArgs e)
		{
			using (frmRegisterServer frmRS = new frmRegisterServer())
			{
				// Reloads the server list so a newly registered server shows up.
				if (frmRS.ShowDialog() == DialogResult.OK)
				UpdateFormData();
			}
		}
		
		private void btnRefreshDbList_Click(object sender, System.EventArgs e)
		{
            ShowDatabaseList((RegisteredServer)cmbRegisteredServers.SelectedItem);
		}

		private void cmbRegisteredServers_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            // Also fires when UpdateFormView sets SelectedItem in code, which then calls
            // ShowDatabaseList itself as well.
            ShowDatabaseList((RegisteredServer)cmbRegisteredServers.SelectedItem);
		}
		

		private void btnOk_Click(object sender, System.EventArgs e)
		{
			if (cmbRegisteredServers.Text.Trim() == string.Empty)
			{
				MessageBox.Show("Select server!");
				return;
			}
			
			if (cmbDatabases.Text.Trim() == string.Empty)
			{
				MessageBox.Show("Select database!");
				return;
			}
			
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

		    // Written into the global options right away, before the connection is made.
		    Config.Instance.CompareOptions.CompareOptionsList["IsIgnoreOptions"].Value = chkIsIgnoreOptions.Checked.ToString().ToLower();

			
			// Builds the result from the combo selections; the caller reads it from Database once
			// the result is OK.
			this.database = new DatabaseInfo((RegisteredServer)cmbRegisteredServers.SelectedItem, cmbDatabases.Text);

			this.Cursor = System.Windows.Forms.Cursors.Default;

			// Setting DialogResult on a form shown with ShowDialog closes it with OK. The failed
			// checks above return without setting it, so the dialog stays open.
			DialogResult = DialogResult.OK;

		}
        
        /// <summary>
        /// A connected database takes priority; otherwise the server given to the constructor is
        /// preselected. The loop stops at the first matching id.
        /// </summary>
        protected override void UpdateFormView()
		{
			chkIsIgnoreOptions.Checked = Config.Instance.CompareOptions.GetCompareOptionBoolValue("IsIgnoreOptions");

			foreach(Object item in cmbRegisteredServers.Items)
			{
				if (item is RegisteredServer)
				{
					if (database.IsConnected)
					{
						if (((RegisteredServer)item).Id == database.Server.Id)
						{
							cmbRegisteredServers.SelectedItem = item;
							ShowDatabaseList(database.Server);
							// The name can only be selected after ShowDatabaseList has filled the
							// list.
							cmbDatabases.SelectedItem = database.Name;
							break;
						}							
					}
					else
					{
						if ((server != null) && (server.Id == ((RegisteredServer)item).Id))
						{
							cmbRegisteredServers.SelectedItem = item;
							ShowDatabaseList(server);
							break;
						}							
					}
				}
			}	
		}

	    protected override void UpdateFormData()
		{
			// The database list is cleared too, because its entries belonged to a server selection
			// the cleared combo no longer holds.
			cmbRegisteredServers.Items.Clear();
			cmbDatabases.Items.Clear();
			// This loop variable hides the server field, which keeps its value.
			foreach(RegisteredServer server in Config.Instance.RegisteredServers.Values)
			{
				cmbRegisteredServers.Items.Add(server);
			}
		}
		
		/// <summary>
		/// Errors from the server are shown in a dialog rather than thrown, so the list just stays
		/// empty.
		/// </summary>
		private void ShowDatabaseList(RegisteredServer server)
		{
			this.Cursor = Cursors.WaitCursor;
			// Cleared first, so Refresh replaces the entries rather than appending. On an error or
			// a null server the list is left empty.
			cmbDatabases.Items.Clear();
			if (server != null)
			{
				try
				{
					foreach(string dbname in DbHelper.GetDatabaseList(server))
					{
						cmbDatabases.Items.Add(dbname);
					}
				}
				catch (Exception ex)
				{
					frmError err = new frmError(ex);
					err.ShowDialog();
				}
			}
			else
			{
				// Reached when Refresh is pressed with no server selected.
				MessageBox.Show("Select SQL server!", "Connect to database...", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			this.Cursor = Cursors.Default;
		}
	}
}
