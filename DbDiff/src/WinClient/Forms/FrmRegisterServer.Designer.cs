namespace DbDiff.WinClient.Forms
{
    partial class FrmRegisterServer : DbDiff.WinClient.Forms.frmDialogBase
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.Lserver = new System.Windows.Forms.Label();
            this.CBserver = new System.Windows.Forms.ComboBox();
            this.Lauthentication = new System.Windows.Forms.Label();
            this.RBwindows_auth = new System.Windows.Forms.RadioButton();
            this.RBsql_auth = new System.Windows.Forms.RadioButton();
            this.TBuser_name = new System.Windows.Forms.TextBox();
            this.TBpassword = new System.Windows.Forms.TextBox();
            this.Luser_name = new System.Windows.Forms.Label();
            this.Lpassword = new System.Windows.Forms.Label();
            this.RBazure_auth = new System.Windows.Forms.RadioButton();
            this.groupMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Enabled = false;
            this.btnOk.Location = new System.Drawing.Point(194, 205);
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.btnOk.TabIndex = 5;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(274, 205);
            this.btnCancel.TabIndex = 6;
            // 
            // groupMain
            // 
            this.groupMain.Controls.Add(this.RBazure_auth);
            this.groupMain.Controls.Add(this.TBuser_name);
            this.groupMain.Controls.Add(this.TBpassword);
            this.groupMain.Controls.Add(this.Lpassword);
            this.groupMain.Controls.Add(this.Luser_name);
            this.groupMain.Controls.Add(this.CBserver);
            this.groupMain.Controls.Add(this.Lserver);
            this.groupMain.Controls.Add(this.Lauthentication);
            this.groupMain.Controls.Add(this.RBwindows_auth);
            this.groupMain.Controls.Add(this.RBsql_auth);
            this.groupMain.Size = new System.Drawing.Size(354, 197);
            // 
            // Lserver
            // 
            this.Lserver.Location = new System.Drawing.Point(8, 16);
            this.Lserver.Name = "Lserver";
            this.Lserver.Size = new System.Drawing.Size(100, 23);
            this.Lserver.TabIndex = 0;
            this.Lserver.Text = "Server:";
            this.Lserver.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CBserver
            // 
            this.CBserver.Location = new System.Drawing.Point(112, 16);
            this.CBserver.Name = "CBserver";
            this.CBserver.Size = new System.Drawing.Size(232, 21);
            this.CBserver.TabIndex = 0;
            this.CBserver.DropDown += new System.EventHandler(this.cmbServer_DropDown);
            // 
            // Lauthentication
            // 
            this.Lauthentication.Location = new System.Drawing.Point(8, 48);
            this.Lauthentication.Name = "Lauthentication";
            this.Lauthentication.Size = new System.Drawing.Size(100, 23);
            this.Lauthentication.TabIndex = 2;
            this.Lauthentication.Text = "Authentication:";
            this.Lauthentication.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // RBwindows_auth
            // 
            this.RBwindows_auth.Location = new System.Drawing.Point(112, 50);
            this.RBwindows_auth.Name = "RBwindows_auth";
            this.RBwindows_auth.Size = new System.Drawing.Size(104, 24);
            this.RBwindows_auth.TabIndex = 1;
            this.RBwindows_auth.Text = "Windows";
            this.RBwindows_auth.CheckedChanged += new System.EventHandler(this.RBwindows_auth_CheckedChanged);
            // 
            // RBsql_auth
            // 
            this.RBsql_auth.Location = new System.Drawing.Point(112, 70);
            this.RBsql_auth.Name = "RBsql_auth";
            this.RBsql_auth.Size = new System.Drawing.Size(104, 24);
            this.RBsql_auth.TabIndex = 2;
            this.RBsql_auth.Text = "SQL";
            this.RBsql_auth.CheckedChanged += new System.EventHandler(this.RBsql_auth_CheckedChanged);
            // 
            // TBuser_name
            // 
            this.TBuser_name.Location = new System.Drawing.Point(177, 123);
            this.TBuser_name.Name = "TBuser_name";
            this.TBuser_name.Size = new System.Drawing.Size(152, 20);
            this.TBuser_name.TabIndex = 3;
            // 
            // TBpassword
            // 
            this.TBpassword.Location = new System.Drawing.Point(177, 153);
            this.TBpassword.Name = "TBpassword";
            this.TBpassword.PasswordChar = '*';
            this.TBpassword.Size = new System.Drawing.Size(152, 20);
            this.TBpassword.TabIndex = 4;
            // 
            // Luser_name
            // 
            this.Luser_name.Location = new System.Drawing.Point(112, 120);
            this.Luser_name.Name = "Luser_name";
            this.Luser_name.Size = new System.Drawing.Size(72, 23);
            this.Luser_name.TabIndex = 5;
            this.Luser_name.Text = "User:";
            this.Luser_name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Lpassword
            // 
            this.Lpassword.Location = new System.Drawing.Point(112, 150);
            this.Lpassword.Name = "Lpassword";
            this.Lpassword.Size = new System.Drawing.Size(72, 23);
            this.Lpassword.TabIndex = 6;
            this.Lpassword.Text = "Password:";
            this.Lpassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // RBazure_auth
            // 
            this.RBazure_auth.AutoSize = true;
            this.RBazure_auth.Location = new System.Drawing.Point(112, 90);
            this.RBazure_auth.Name = "RBazure_auth";
            this.RBazure_auth.Size = new System.Drawing.Size(52, 17);
            this.RBazure_auth.TabIndex = 7;
            this.RBazure_auth.Text = "Azure";
            this.RBazure_auth.UseVisualStyleBackColor = true;
            this.RBazure_auth.CheckedChanged += new System.EventHandler(this.RBazure_auth_CheckedChanged);
            // 
            // FrmRegisterServer
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(354, 234);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Name = "FrmRegisterServer";
            this.Text = "Register server";
            this.groupMain.ResumeLayout(false);
            this.groupMain.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label Lserver;
        private System.Windows.Forms.ComboBox CBserver;
        private System.Windows.Forms.Label Lauthentication;
        private System.Windows.Forms.RadioButton RBwindows_auth;
        private System.Windows.Forms.RadioButton RBsql_auth;
        private System.Windows.Forms.TextBox TBuser_name;
        private System.Windows.Forms.TextBox TBpassword;
        private System.Windows.Forms.Label Luser_name;
        private System.Windows.Forms.Label Lpassword;
    }
}
