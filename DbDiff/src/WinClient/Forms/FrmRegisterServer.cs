/*
 * Lets the user pick a server and a login type (Windows, SQL or Azure) and adds that server to the
 * global RegisteredServers list in ConfigInstance.Config. Changing any radio button records the
 * chosen type, enables OK and turns the user and password fields on or off. Pressing OK reads the
 * controls, builds an id from server, type, user and password, and adds a new RegisteredServer
 * only when no entry with that Id exists. Any failure is shown in FrmError. The server list is
 * loaded lazily on the first drop-down.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DbDiff.Common.Helper;
using DbDiff.Common.Model;
using DbDiff.WinClient.Helper;
using System.Linq;

namespace DbDiff.WinClient.Forms
{
    public partial class FrmRegisterServer : DbDiff.WinClient.Forms.frmDialogBase
    {
        /// <summary>
        /// Id for the values last read from the controls; it is set by UpdateClassData and compared
        /// with each registered server's Id before anything is added.
        /// </summary>
        string serverID;

        private string server;
        private AuthType authenticationType;
        private string userName;
        private System.Windows.Forms.RadioButton RBazure_auth;
        private string password;

        public FrmRegisterServer()
        {
            InitializeComponent();

            server = string.Empty;
            authenticationType = DiffClientDefaults.AUTHTYPEDEFAULT;
            userName = string.Empty;
            password = string.Empty;

            serverID = string.Empty;
        }

        public FrmRegisterServer(string server, AuthType authType, string user, string password)
        {
            InitializeComponent();

            this.server = server;
            this.authenticationType = authType;
            this.userName = user;
            this.password = password;
        }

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

        private void RBwindows_auth_CheckedChanged(object sender, EventArgs e)
        {
            SetAuthenticationType();
        }

        private void RBsql_auth_CheckedChanged(object sender, EventArgs e)
        {
            SetAuthenticationType();
        }

        private void RBazure_auth_CheckedChanged(object sender, EventArgs e)
        {
            SetAuthenticationType();
        }

        /// <summary>
        /// The three checks run in order, so a later checked button wins; if none is checked, the
        /// previous type stays. A switch raises CheckedChanged on both the button losing and the
        /// one gaining the check, so this runs twice, which is harmless because it reads all three
        /// buttons.
        /// </summary>
        private void SetAuthenticationType()
        {
            if (RBsql_auth.Checked)
            {
                authenticationType = AuthType.Sql;
            }
            if (RBwindows_auth.Checked)
            {
                authenticationType = AuthType.Win;
            }
            if(RBazure_auth.Checked)
            {
                authenticationType = AuthType.Azure;
            }
            btnOk.Enabled = true;
            UpdateFormView();
        }

        

        private void btnOk_Click(object sender, EventArgs e)
        {
            // DialogResult is set only after reading and registering both succeed; on any
            // exception the error form is shown and DialogResult is not set.
            try
            {
                UpdateClassData();
                RegisterServer();
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception exception)
            {
                FrmError frm = new FrmError(exception);
                frm.ShowDialog();
            }
        }

        protected override void UpdateFormData()
        {
        }

        /// <summary>
        /// SQL and Azure logins need credentials, so their fields are enabled; Windows login
        /// disables them. Any other type leaves the controls unchanged.
        /// </summary>
        protected override void UpdateFormView()
        {
            switch (authenticationType)
            {
                case AuthType.Sql:
                    TBuser_name.Enabled = true;
                    TBpassword.Enabled = true;
                    Luser_name.Enabled = true;
                    Lpassword.Enabled = true;
                    break;
                case AuthType.Win:
                    TBuser_name.Enabled = false;
                    TBpassword.Enabled = false;
                    Luser_name.Enabled = false;
                    Lpassword.Enabled = false;
                    break;
                case AuthType.Azure:
                    TBuser_name.Enabled = true;
                    TBpassword.Enabled = true;
                    Luser_name.Enabled = true;
                    Lpassword.Enabled = true;
                    break;
            }
        }

        protected override void UpdateClassData()
        {
            server = CBserver.Text;
            userName = TBuser_name.Text;

            // The type is re-derived from the radio buttons so the values below match what is on
            // screen when OK is pressed.
            SetAuthenticationType();

            // For Windows and any other type the password is cleared, so a typed password is never
            // kept with a Windows login.
            switch (authenticationType)
            {
                case AuthType.Sql:
                    password = TBpassword.Text;
                    break;
                case AuthType.Azure:
                    password = TBpassword.Text;
                    break;
                case AuthType.Win:
                default:
                    password = string.Empty;
                    break;
            }
            // Built from the same four values that RegisterServer passes to the RegisteredServer
            // constructor.
            serverID = RegisteredServer.CreateRegisteredServerId(server, authenticationType, userName, password);
        }

        protected void RegisterServer()
        {
            try
            {
                //Llenado del listado global de servidores
                if (ConfigInstance.Config.RegisteredServers.Where(item => item.Id == serverID).Count() == 0)
                {
                    // Reached only when no registered server has this Id, so confirming an already
                    // registered combination adds nothing but still ends with OK.
                    ConfigInstance.Config.RegisteredServers.Add(new RegisteredServer(server, authenticationType, userName, password));
                }          
            }
            catch (Exception err)
            {
                // The original error is kept as the inner exception; btnOk_Click catches this and
                // shows it.
                throw new DbDiffClientException("ERROR: register server", err);
            }
        }

        private void RefreshServer()
        {
            CBserver.Items.Clear();
            //Llenado del listado de nombres de servidores
            foreach (string server in SqlServerHelper.GetServers(true))
            {
                CBserver.Items.Add(server);
            }
            // The loop variable hides the field only inside the foreach; here server is the field
            // again, so the stored name goes into the edit part of the combo box.
            CBserver.SelectedText = server;
        }

        #region Server

        private void cmbServer_DropDown(object sender, System.EventArgs e)
        {
            // The server list is fetched only while the list is empty, so only the first drop-down
            // pays for the lookup.
            if (CBserver.Items.Count == 0) RefreshServer();
        }

        #endregion
    }
}
