/*
 * Shows an error in a dialog with a short message and a longer read-only description. The
 * exception constructor builds the description by walking the exception chain, and UpdateFormData
 * copies both strings into the text boxes. On load the OK button is hidden and Cancel becomes
 * Close.
 */
#region References

using System;
using System.Windows.Forms;
using DbDiff.Common.Helper;

#endregion

namespace DbDiff.WinClient.Forms
{
    public class FrmError : frmDialogBase
    {
        private Label label2;
        private readonly string _message;
        private TextBox txtMessage;
        private TextBox txtDescription;
        private readonly string _description;

        public FrmError()
        {
            InitializeComponent();
            _message = string.Empty;
            _description = string.Empty;
        }

        public FrmError(string message, string description)
        {
            InitializeComponent();
            _message = message;
            _description = description;
        }

        /// <summary>
        /// The message is taken only from the outermost exception. The description gets one block
        /// per exception, from outermost to innermost, so an exception with one inner yields two
        /// blocks of Message, Source and Stacktrace lines, plus a Caller line for each
        /// DbDiffException.
        /// </summary>
        public FrmError(Exception e)
        {
            InitializeComponent();

            _message = e.Message;
            _description = string.Empty;

            for (Exception exception = e; exception != null; exception = exception.InnerException)
            {
                _description = _description + "Message: " + exception.Message + Environment.NewLine;

                if (exception is DbDiffException)
                {
                    _description = _description + "Caller: " + ((DbDiffException) exception).Caller + Environment.NewLine;
                }
                _description = _description + "Source: " + exception.Source + Environment.NewLine;
                _description = _description + "Stacktrace: " + exception.StackTrace + Environment.NewLine;
            }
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
            txtMessage = new TextBox();
            label2 = new Label();
            txtDescription = new TextBox();
            groupMain.SuspendLayout();
            SuspendLayout();
            // 
            // btnOk
            // 
            btnOk.Location = new System.Drawing.Point(312, 320);
            btnOk.Name = "btnOk";
            btnOk.Click += new EventHandler(btnOk_Click);
            // 
            // btnCancel
            // 
            btnCancel.Location = new System.Drawing.Point(392, 320);
            btnCancel.Name = "btnCancel";
            btnCancel.Click += new EventHandler(btnCancel_Click);
            // 
            // groupMain
            // 
            groupMain.Controls.Add(txtDescription);
            groupMain.Controls.Add(txtMessage);
            groupMain.Controls.Add(label2);
            groupMain.Name = "groupMain";
            groupMain.Size = new System.Drawing.Size(472, 312);
            // 
            // txtMessage
            // 
            txtMessage.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtMessage.BorderStyle = BorderStyle.FixedSingle;
            txtMessage.Location = new System.Drawing.Point(8, 16);
            txtMessage.Multiline = true;
            txtMessage.Name = "txtMessage";
            txtMessage.ReadOnly = true;
            txtMessage.Size = new System.Drawing.Size(456, 40);
            txtMessage.TabIndex = 1;
            txtMessage.Text = string.Empty;
            // 
            // label2
            // 
            label2.Location = new System.Drawing.Point(8, 72);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(112, 24);
            label2.TabIndex = 2;
            label2.Text = "Description / history";
            // 
            // txtDescription
            // 
            txtDescription.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            txtDescription.Location = new System.Drawing.Point(8, 96);
            txtDescription.Multiline = true;
            txtDescription.Name = "txtDescription";
            txtDescription.ReadOnly = true;
            txtDescription.ScrollBars = ScrollBars.Vertical;
            txtDescription.Size = new System.Drawing.Size(456, 206);
            txtDescription.TabIndex = 3;
            txtDescription.Text = string.Empty;
            // 
            // frmError
            // 
            AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            ClientSize = new System.Drawing.Size(472, 349);
            Cursor = Cursors.Default;
            FormBorderStyle = FormBorderStyle.Sizable;
            Name = "frmError";
            SizeGripStyle = SizeGripStyle.Hide;
            Text = "Error";
            Load += new EventHandler(frmError_Load);
            groupMain.ResumeLayout(false);
            ResumeLayout(false);
        }

        protected override void UpdateFormData()
        {
            txtMessage.Text = _message;
            txtDescription.Text = _description;
        }

        private void frmError_Load(object sender, EventArgs e)
        {
            btnOk.Visible = false;
            btnCancel.Text = "&Close";
        }

        /// <summary>
        /// Both buttons only close the form; OK is hidden on load, so Close is the usual way out.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
