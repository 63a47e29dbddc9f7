namespace DbDiff.DbDiffWinClient.Forms
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;

    /// <summary>
    /// DONT USE TRANSLATE CONTROL
    /// </summary>
    public class frmAlterScript : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button btnOk;

        private ucCodeColorize ucCodeColorize1;

        /// <summary>
        ///  Designer variable
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// form constructor
        /// </summary>
        /// <param name="title">form title</param>
        /// <param name="text">form text</param>
        public frmAlterScript(string title, string text)
        {
            InitializeComponent();
            // Replaces the designer caption with the caller's title.
            this.Text = title;
            this.ucCodeColorize1.SetText(text);

            // set the copy and paste as true
            this.ucCodeColorize1.CopyPasteEnabled = true;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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

        /// <summary>
        /// This method is called by the class constructor and fills 
        /// the main form controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOk = new System.Windows.Forms.Button();
            this.ucCodeColorize1 = new ucCodeColorize();
            this.SuspendLayout();

            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnOk.Location = new System.Drawing.Point(472, 616);
            this.btnOk.Name = "btnOk";
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "OK";

            // 
            // ucCodeColorize1
            // 
            this.ucCodeColorize1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucCodeColorize1.Location = new System.Drawing.Point(0, 0);
            this.ucCodeColorize1.Name = "ucCodeColorize1";
            this.ucCodeColorize1.Size = new System.Drawing.Size(1008, 661);
            this.ucCodeColorize1.TabIndex = 2;

            // 
            // frmAlterScript
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(1008, 661);
            this.Controls.Add(this.ucCodeColorize1);
            this.Controls.Add(this.btnOk);
            this.Name = "frmAlterScript";
            this.Text = "frmAlterScriptX";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmAlterScript_Closing);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// form close handler
        /// </summary>
        /// <param name="sender">The sender object</param>
        /// <param name="e">The CancelEventArgs paramter</param>
        private void frmAlterScript_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Closes the script control's find form together with this window.
            this.ucCodeColorize1.CloseFindForm();
        }
    }
}
