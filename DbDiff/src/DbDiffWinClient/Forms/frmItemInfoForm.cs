/*
 * Shows a caller-supplied user control in a resizable dialog whose only visible button is Close.
 * The constructor runs InitializeComponent first, so groupMain already exists when the control is
 * added and docked to fill it. On Load the OK button is hidden and Cancel is relabelled, and
 * clicking it closes the form.
 */
#region

using System;
using System.Windows.Forms;
using DbDiff.DbDiffWinClient.Controls;

#endregion

namespace DbDiff.DbDiffWinClient.Forms
{
    public class frmItemInfoForm : frmDialogBase
    {
        /// <summary>
        /// frmItemInfoForm constructor
        /// </summary>
        public frmItemInfoForm(UserControl userControl)
        {
            InitializeComponent();
            groupMain.Controls.Add(userControl);
            userControl.Dock = DockStyle.Fill;
            FormBorderStyle = FormBorderStyle.Sizable;
            ControlBox = true;
            MaximizeBox = true;
            MinimizeBox = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            //
            // btnOk
            //
            btnOk.Location = new System.Drawing.Point(432, 520);
            btnOk.Name = "btnOk";
            //
            // btnCancel
            //
            btnCancel.Location = new System.Drawing.Point(512, 520);
            btnCancel.Name = "btnCancel";
            btnCancel.Click += new EventHandler(btnCancel_Click);
            //
            // groupMain
            //
            groupMain.Name = "groupMain";
            groupMain.Size = new System.Drawing.Size(592, 512);
            //
            // frmItemInfoForm
            //
            AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            ClientSize = new System.Drawing.Size(592, 549);
            FormBorderStyle = FormBorderStyle.Sizable;
            Name = "frmItemInfoForm";
            Load += new EventHandler(frmItemInfoForm_Load);
            ResumeLayout(false);
        }

        private void frmItemInfoForm_Load(object sender, EventArgs e)
        {
            btnOk.Visible = false;
            // The ampersand makes Alt+C the keyboard shortcut for the button.
            btnCancel.Text = "&Close";
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
