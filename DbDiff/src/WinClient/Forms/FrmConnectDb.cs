/*
 * Lets the user pick a registered server and a database name, and returns them as a DatabaseInfo
 * in Database once OK is pressed. UpdateFormData fills the server list from the configuration.
 * UpdateFormView then preselects a server from the given database or server and loads its
 * databases through ShowDatabaseList. Picking a server loads the database list, and Refresh loads
 * it again. OK also writes the IsIgnoreOptions checkbox back into the shared compare options in
 * ConfigInstance.Config.
 */
#region References

using System;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using DbDiff.Common.Helper;
using DbDiff.Common.Model;
using DbDiff.WinClient.Helper;

#endregion

namespace DbDiff.WinClient.Forms
{
    public class FrmConnectDb : frmDialogBase
    {
        /// <summary>
        /// Set only by the server constructor; UpdateFormView uses it to preselect that server when
        /// Database is not connected.
        /// </summary>
        private readonly RegisteredServer server;
        private Label label1;
        private ComboBox cmbRegisteredServers;
        private Label label2;
        private ComboBox cmbDatabases;
        private Button btnRegisterServer;
        private Button btnRefreshDbList;
        private CheckBox chkIsIgnoreOptions;

        public FrmConnectDb(DatabaseInfo database)
        {
            InitializeComponent();
            Database = database;
            server = null;
        }

        /// <summary>
        /// Starts Database with an empty name, so the name comes only from what the user picks or
        /// types before OK.
        /// </summary>
        public FrmConnectDb(RegisteredServer server)
        {
            InitializeComponent();
            Database = new DatabaseInfo(server, string.Empty);
            this.server = server;
        }

        /// <summary>
        /// Holds the initial database until OK replaces it with the chosen server and name; callers
        /// read it after the dialog returns OK.
        /// </summary>
        public DatabaseInfo Database { get; private set; }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        protected override void UpdateFormView()
        {
            chkIsIgnoreOptions.Checked = ConfigInstance.Config.CompareOptions.GetCompareOptionBoolValue("IsIgnoreOptions");

            // Works only on items already placed by UpdateFormData; with an empty list nothing is
            // selected and no database list loads.
            foreach (RegisteredServer registeredServer in cmbRegisteredServers.Items.OfType<RegisteredServer>())
            {
                if (Database.IsConnected)
                {
                    if (registeredServer.Id == Database.Server.Id)
                    {
                        // Setting SelectedItem raises SelectedIndexChanged, which loads the list
                        // only for servers not using Windows authentication; the explicit
                        // ShowDatabaseList call below also covers Windows-authentication servers
                        // before the old name is reselected.
                        cmbRegisteredServers.SelectedItem = registeredServer;
                        ShowDatabaseList(Database.Server);
                        cmbDatabases.SelectedItem = Database.Name;
                        break;
                    }
                }
                else
                {
                    if (server != null)
                    {
                        if (server.Id == registeredServer.Id)
                        {
                            cmbRegisteredServers.SelectedItem = registeredServer;
                            ShowDatabaseList(server);
                            break;
                        }
                    }
                }
            }
        }

        protected override void UpdateFormData()
        {
            cmbRegisteredServers.Items.Clear();
            cmbDatabases.Items.Clear();

            foreach (RegisteredServer registeredServer in ConfigInstance.Config.RegisteredServers)
            {
                cmbRegisteredServers.Items.Add(registeredServer);
            }
        }

        /// <summary>
        /// UpdateFormData clears both lists before refilling the servers, so after a new
        /// registration no server or database stays selected.
        /// </summary>
        private void BtnRegisterServer_Click(object sender, EventArgs e)
        {
            using (var _RegisterForm = new FrmRegisterServer())
            {
                if (_RegisterForm.ShowDialog() == DialogResult.OK)
                {
                    UpdateFormData();
                }
            }
        }

        private void BtnRefreshDbList_Click(object sender, EventArgs e)
        {
            ShowDatabaseList(cmbRegisteredServers.SelectedItem as RegisteredServer);
        }

        private void CmbRegisteredServers_SelectedIndexChanged(object sender, EventArgs e)
        {
            RegisteredServer registeredServer = cmbRegisteredServers.SelectedItem as RegisteredServer;
            // The database list loads on selection only for servers not using Windows
            // authentication. For those servers, Refresh loads it. Clearing the list selects none.
            if (registeredServer != null && registeredServer.AuthType != AuthType.Win)
            {
                ShowDatabaseList(registeredServer);
            }
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            // The server list is drop-down only, so its Text is empty when no server is selected.
            if (cmbRegisteredServers.Text.Trim() == string.Empty)
            {
                MessageBox.Show("Select server!");
            }
            else if (cmbDatabases.Text.Trim() == string.Empty)
            {
                MessageBox.Show("Select database!");
            }
            else
            {
                Cursor = Cursors.WaitCursor;

                try
                {
                    // Stores the checkbox as a lowercase string in the shared compare options,
                    // e.g. Checked true gives "True", then "true".
                    int index = ConfigInstance.Config.CompareOptions.CompareOptionsList.FindIndex(z => z.Name == "IsIgnoreOptions");
                    ConfigInstance.Config.CompareOptions.CompareOptionsList[index].Value = chkIsIgnoreOptions.Checked.ToString().ToLower();

                    // The name comes from cmbDatabases.Text, which keeps the default editable
                    // style, so a typed name not in the loaded list is accepted as well.
                    Database = new DatabaseInfo(cmbRegisteredServers.SelectedItem as RegisteredServer, cmbDatabases.Text);
                    Cursor = Cursors.Default;
                }
                finally
                {
                    // Setting DialogResult closes the modal dialog with OK; being in finally, this
                    // also happens if the steps above throw.
                    DialogResult = DialogResult.OK;
                }
            }
        }

        /// <summary>
        /// Clears the database list first, so a failed load or a null server leaves it empty; query
        /// errors are shown in FrmError instead of propagating, and the cursor is restored in
        /// finally.
        /// </summary>
        private void ShowDatabaseList(RegisteredServer registeredServer)
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                cmbDatabases.Items.Clear();

                if (registeredServer != null)
                {
                    try
                    {
                        foreach (string databaseName in DbHelper.GetDatabaseList(registeredServer))
                        {
                            cmbDatabases.Items.Add(databaseName);
                        }
                    }
                    catch (Exception exc)
                    {
                        var frmError = new FrmError(exc);
                        frmError.ShowDialog();
                    }
                }
                else
                {
                    MessageBox.Show("Select SQL server!", "Connect to database...", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void InitializeComponent()
        {
            label1 = new Label();
            cmbRegisteredServers = new ComboBox();
            label2 = new Label();
            cmbDatabases = new ComboBox();
            btnRegisterServer = new Button();
            btnRefreshDbList = new Button();
            chkIsIgnoreOptions = new CheckBox();
            groupMain.SuspendLayout();
            SuspendLayout();
            // 
            // btnOk
            // 
            btnOk.FlatStyle = FlatStyle.System;
            btnOk.Location = new System.Drawing.Point(298, 130);
            btnOk.Click += new EventHandler(BtnOk_Click);
            // 
            // btnCancel
            // 
            btnCancel.FlatStyle = FlatStyle.System;
            btnCancel.Location = new System.Drawing.Point(378, 130);
            // 
            // groupMain
            // 
            groupMain.Controls.Add(chkIsIgnoreOptions);
            groupMain.Controls.Add(btnRefreshDbList);
            groupMain.Controls.Add(cmbDatabases);
            groupMain.Controls.Add(label2);
            groupMain.Controls.Add(cmbRegisteredServers);
            groupMain.Controls.Add(label1);
            groupMain.Controls.Add(btnRegisterServer);
            groupMain.Size = new System.Drawing.Size(458, 122);
            // 
            // label1
            // 
            label1.Location = new System.Drawing.Point(8, 16);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(100, 23);
            label1.TabIndex = 0;
            label1.Text = "Registered servers";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbRegisteredServers
            // 
            cmbRegisteredServers.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbRegisteredServers.Location = new System.Drawing.Point(112, 16);
            cmbRegisteredServers.Name = "cmbRegisteredServers";
            cmbRegisteredServers.Size = new System.Drawing.Size(208, 21);
            cmbRegisteredServers.TabIndex = 1;
            cmbRegisteredServers.SelectedIndexChanged += new EventHandler(CmbRegisteredServers_SelectedIndexChanged);
            // 
            // label2
            // 
            label2.Location = new System.Drawing.Point(8, 56);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(100, 23);
            label2.TabIndex = 2;
            label2.Text = "Databases";
            label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbDatabases
            // 
            cmbDatabases.Location = new System.Drawing.Point(112, 56);
            cmbDatabases.Name = "cmbDatabases";
            cmbDatabases.Size = new System.Drawing.Size(208, 21);
            cmbDatabases.TabIndex = 4;
            // 
            // btnRegisterServer
            // 
            btnRegisterServer.FlatStyle = FlatStyle.System;
            btnRegisterServer.Location = new System.Drawing.Point(328, 16);
            btnRegisterServer.Name = "btnRegisterServer";
            btnRegisterServer.Size = new System.Drawing.Size(120, 23);
            btnRegisterServer.TabIndex = 2;
            btnRegisterServer.Text = "&Register server...";
            btnRegisterServer.Click += new EventHandler(BtnRegisterServer_Click);
            // 
            // btnRefreshDbList
            // 
            btnRefreshDbList.FlatStyle = FlatStyle.System;
            btnRefreshDbList.Location = new System.Drawing.Point(328, 56);
            btnRefreshDbList.Name = "btnRefreshDbList";
            btnRefreshDbList.Size = new System.Drawing.Size(64, 23);
            btnRefreshDbList.TabIndex = 5;
            btnRefreshDbList.Text = "Refresh";
            btnRefreshDbList.Click += new EventHandler(BtnRefreshDbList_Click);
            // 
            // chkIsIgnoreOptions
            // 
            chkIsIgnoreOptions.Location = new System.Drawing.Point(112, 88);
            chkIsIgnoreOptions.Name = "chkIsIgnoreOptions";
            chkIsIgnoreOptions.Size = new System.Drawing.Size(336, 24);
            chkIsIgnoreOptions.TabIndex = 6;
            chkIsIgnoreOptions.Text = "Ignore general compare options";
            // 
            // FrmConnectDb
            // 
            AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            ClientSize = new System.Drawing.Size(458, 159);
            Cursor = Cursors.Default;
            Name = "FrmConnectDb";
            Text = "Connect";
            groupMain.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
