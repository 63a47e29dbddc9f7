/*
 * Wraps any given user control in a resizable dialog that fills the main group box and offers only
 * a Close button.
 */
using System;
using System.Windows.Forms;

namespace DbDiff.WinClient.Forms
{
    public class frmItemInfoForm : frmDialogBase
    {
        /// <summary>
        /// Setting Dock to Fill after adding the control makes it follow the group box as the
        /// window is resized or maximized.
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
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            btnCancel.Click += new System.EventHandler(btnCancel_Click);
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
            Load += new System.EventHandler(frmItemInfoForm_Load);
            ResumeLayout(false);
        }

        /// <summary>
        /// Hides OK and relabels Cancel, which only closes the form.
        /// </summary>
        private void frmItemInfoForm_Load(object sender, EventArgs e)
        {
            btnOk.Visible = false;
            btnCancel.Text = "&Close";
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
