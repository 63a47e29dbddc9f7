using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DbDiff.WinClient.Forms
{
    /// <summary>
    /// Base of the dialogs: a group box over the whole width that holds the dialog's controls, and
    /// OK and Cancel buttons below it on the right. On Load it fills the controls (UpdateFormData)
    /// and then adjusts them (UpdateFormView); Cancel closes the dialog with DialogResult.Cancel.
    /// </summary>
    public class frmDialogBase : Form
    {
        protected IContainer components = null;
        protected Button btnOk;
        protected Button btnCancel;
        protected GroupBox groupMain;

        public frmDialogBase()
        {
            InitializeComponent();
        }

        #region Form handling
        /// <summary>
        /// Fills the controls from the data.
        /// </summary>
        protected virtual void UpdateFormData()
        {
        }

        /// <summary>
        /// Enables, selects or arranges the controls after the data is in them.
        /// </summary>
        protected virtual void UpdateFormView()
        {
        }

        /// <summary>
        /// Writes the controls' values back to the data.
        /// </summary>
        protected virtual void UpdateClassData()
        {
        }

        /// <summary>
        /// The anchors are set once the derived dialog has given the group and the buttons their
        /// size, so that a sizable dialog grows the group and keeps the buttons in the corner.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            UpdateFormData();
            UpdateFormView();
            groupMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        }
        #endregion

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            btnOk = new Button();
            btnCancel = new Button();
            groupMain = new GroupBox();
            SuspendLayout();
            // 
            // btnOk
            // 
            btnOk.Location = new Point(240, 171);
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(75, 23);
            btnOk.TabIndex = 1;
            btnOk.Text = "&OK";
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(320, 171);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 2;
            btnCancel.Text = "&Cancel";
            // 
            // groupMain
            // 
            groupMain.Location = new Point(0, 0);
            groupMain.Name = "groupMain";
            groupMain.Size = new Size(400, 163);
            groupMain.TabIndex = 0;
            groupMain.TabStop = false;
            // 
            // frmDialogBase
            // 
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            AutoScaleBaseSize = new Size(5, 13);
            ClientSize = new Size(400, 202);
            Controls.Add(groupMain);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmDialogBase";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }
        #endregion
    }
}
