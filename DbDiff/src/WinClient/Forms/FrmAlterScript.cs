/*
 * Shows a titled script in a colorizing code view, with an OK button docked beneath it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DbDiff.WinClient.Forms
{
    /// <summary>
    /// Window that shows a generated change script in a colorized code view.
    /// </summary>
    public class FrmAlterScript : System.Windows.Forms.Form
    {
        private Button btnOk;
        private DbItems.UcCodeColorize codeColorize1;

        public FrmAlterScript(string title, string text)
        {
            InitializeComponent();
            // Set after InitializeComponent, which assigns its own placeholder caption that would
            // otherwise win.
            this.Text = title;
            // The view exists only after InitializeComponent has run, so this call must follow it.
            this.codeColorize1.SetText(text);
            // Copy and paste is switched on so the script text can be taken out of the window.
            this.codeColorize1.CopyPasteEnabled = true;
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            base.Dispose(disposing);
        }


        private void FrmAlterScript_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        /// <summary>
        /// The OK button carries DialogResult.OK, so it closes the window when shown with
        /// ShowDialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOk = new Button();
            this.codeColorize1 = new DbItems.UcCodeColorize();
            SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Dock = DockStyle.Bottom;
            this.btnOk.Location = new System.Drawing.Point(472, 616);
            this.btnOk.Name = "btnOk";
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "OK";
            // 
            // codeColorize1
            // 
            this.codeColorize1.Dock = DockStyle.Fill;
            this.codeColorize1.Location = new System.Drawing.Point(0, 0);
            this.codeColorize1.Name = "codeColorize1";
            this.codeColorize1.Size = new System.Drawing.Size(1008, 661);
            this.codeColorize1.TabIndex = 2;
            // 
            // FrmAlterScript
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(1008, 661);
            this.Controls.Add(this.codeColorize1);
            this.Controls.Add(this.btnOk);
            this.Name = "FrmAlterScript";
            this.Text = "FrmAlterScriptX";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmAlterScript_Closing);
            this.ResumeLayout(false);

        }

    }
}
