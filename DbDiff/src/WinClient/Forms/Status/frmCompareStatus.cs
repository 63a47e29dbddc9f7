/*
 * Shows the progress of a database compare as lines appended to a read-only text box, and keeps
 * the window from closing while a compare runs. StartCompare clears _canClose and EndCompare sets
 * it again, and UpdateView mirrors it onto the Close button. The closing handler cancels any close
 * while _canClose is false. Calls may come from a worker thread, so each update is queued to the
 * UI thread. Init with mustClose false hides the Close button and makes HideForm usable.
 */
using System;
using System.Windows.Forms;
using DbDiff.Common.Helper;
using DbDiff.Common.Model;
using DbDiff.WinClient.Helper;
using System.ComponentModel;

namespace DbDiff.WinClient.Forms.Status
{
    public partial class frmCompareStatus : System.Windows.Forms.Form
    {
        /// <summary>
        /// False between StartCompare and EndCompare; it drives both the Close button and the
        /// closing check.
        /// </summary>
        private bool _canClose;
        private string _errorMessage;

        private bool _mustClose;

        public frmCompareStatus()
        {
            InitializeComponent();
            _mustClose = true;
            _canClose = true;
        }

        #region "Display driver"

        protected override void Dispose(bool disposing)
        {
            if (disposing) {
            }
            base.Dispose(disposing);
        }

        #endregion

        #region "Métodos generales"

        public void Init(string title)
        {
            lblTitle.Text = title;
            _mustClose = true;
        }

        public void Init(string title, bool mustClose)
        {
            lblTitle.Text = title;
            _mustClose = mustClose;

            btnClose.Visible = _mustClose;
            if (_mustClose == false) {
                // Grows the group box down to the bottom of the hidden button; with the designer
                // values, (312 + 23) - (48 + 256) = 31, so the height goes from 256 to 287.
                int altura = btnClose.Top + btnClose.Height - (grpMain.Top + grpMain.Height);
                grpMain.Height += altura;
            }
        }

        /// <summary>
        /// The compare worker reports here from its own thread while the UI thread waits for it in
        /// Join, so the control updates are posted to the UI thread (BeginInvoke, not Invoke).
        /// </summary>
        private void UpdateItem(string objectType, string objectName)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<string, string>(UpdateItem), objectType, objectName);
                return;
            }
            string info = "Compare " + objectType + "." + objectName + Environment.NewLine;
            txtCompareInfo.AppendText(info);
        }

        private void UpdateItem(string info)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<string>(UpdateItem), info);
                return;
            }
            // Each message gets its own line in the text box.
            info = info + Environment.NewLine;
            txtCompareInfo.AppendText(info);
        }

        private void UpdateView()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action(UpdateView));
                return;
            }
            // _canClose is read when the queued call runs, so the button shows the latest Start or
            // EndCompare state.
            btnClose.Enabled = _canClose;
        }

        public void HideForm()
        {
            // Hiding applies only to the mode without a Close button, set by Init with mustClose
            // false.
            if ((_mustClose == false)) this.Hide();
        }

        public void SetCompareStatus(string objectType, string objectName)
        {
            UpdateItem(objectType, objectName);
        }

        public void SetCompareStatus(string info)
        {
            UpdateItem(info);
        }

        public void StartCompare(string info)
        {
            _canClose = false;
            UpdateView();
        }

        public void EndCompare(string info, string errorMessage)
        {
            _canClose = true;
            _errorMessage = errorMessage;
            UpdateView();
        }

        public void EndCompare(string info, Exception exception)
        {
            _canClose = true;
            // A null exception would throw here; its Message is stored just like errorMessage in
            // the other overload.
            _errorMessage = exception.Message;
            UpdateView();
        }

        #endregion

        #region "Eventos"

        private void frmCompareStatus_Load(object sender, System.EventArgs e)
        {
            // The log starts empty on each load, and the button is set from the current _canClose.
            txtCompareInfo.Text = string.Empty;
            UpdateView();
        }

        private void frmCompareStatus_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // When closing is allowed the owner form is enabled again; otherwise the close is
            // cancelled, so the window stays open until EndCompare.
            if (_canClose) {
                if ((Owner != null)) Owner.Enabled = true;
            } else {
                e.Cancel = true;
            }
        }

        #endregion

    }
}
