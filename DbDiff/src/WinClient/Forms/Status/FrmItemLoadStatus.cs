/*
 * Shows a dialog with one row per load event: a state icon and a label, built from
 * ThreadHelper.GetEventInfos. Init stores the load arguments and the close mode, and resizes the
 * layout to fit the number of rows. Load builds the rows, and Shown starts the database load
 * through LoadAsync. LoadAsync hooks this form's handlers to the DatabaseObjects events and
 * removes them once ItemLoadThreadManager.Start returns. While hooked, the handlers update the
 * main form's status bar, its IsUnderFill flags and each row's icon. Init must run before the form
 * is shown, because Load and Shown read the fields it sets.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DbDiff.Common.Comparer;
using DbDiff.Common.Helper;
using DbDiff.Common.Model;
using DbDiff.WinClient.Helper;

namespace DbDiff.WinClient.Forms.Status
{
    public class FrmItemLoadStatus : Form
    {
        /// <summary>
        /// Horizontal gap in pixels between a row's icon and its label.
        /// </summary>
        private const int DIFF = 8;
        /// <summary>
        /// Matches the designer height of panelMain; rows that fit in this height need no resizing.
        /// </summary>
        private const int PANELMINHEIGHT = 141;
        /// <summary>
        /// Upper limit for the row area; beyond it panelMain's AutoScroll takes over.
        /// </summary>
        private const int PANELMAXHEIGHT = 300;
        private const int GROUPMINHEIGHT = 160;
        /// <summary>
        /// Both the height of each row and the width and height of its icon.
        /// </summary>
        private const int LABELHEIGHT = 16;
        /// <summary>
        /// Designer Top of btnClose, used as the base when the button is moved down.
        /// </summary>
        private const int CLOSEBUTTONTOP = 216;
        /// <summary>
        /// Label and picture names are these prefixes plus the event Id, which is how UpdateItem
        /// finds a row's controls.
        /// </summary>
        private const string CONTROLNAMEPREFIX = "lbl";
        private const string PICTURECONTROLNAMEPREFIX = "pct";
        private const int LEFTPOSITIONDEFAULT = 20;

        /// <summary>
        /// When true, the Close button is shown and HideForm does nothing. When false, the button
        /// is hidden and the group box grows to fill its space.
        /// </summary>
        private bool _mustClose;
        private EventStatusInfoCollection _eventStatusInfos;
        private FrmMain _frmMain;
        private DatabaseInfoBase dbObj1 = null;
        private DatabaseObjects dbi = null;
        DatabaseInfo currentDb = null;
        bool isStructQuery = false;
        private Button btnClose;
        private GroupBox grpMain;
        private Panel panelMain;
        private GroupBox grpTitle;
        private Label lblTitle;

        SelectedDatabase selectedDatabase;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private readonly Container components = null;

        public FrmItemLoadStatus()
        {
            InitializeComponent();
            _eventStatusInfos = new EventStatusInfoCollection();
            _mustClose = true;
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

        #region Windows Form Designer generated code
        /// <summary>
        /// Initialize control
        /// </summary>
        private void InitializeComponent()
        {
            this.btnClose = new System.Windows.Forms.Button();
            this.grpMain = new System.Windows.Forms.GroupBox();
            this.panelMain = new System.Windows.Forms.Panel();
            this.grpTitle = new System.Windows.Forms.GroupBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.grpMain.SuspendLayout();
            this.grpTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(176, 216);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 23);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Close";
            // 
            // grpMain
            // 
            this.grpMain.Controls.Add(this.panelMain);
            this.grpMain.Location = new System.Drawing.Point(8, 48);
            this.grpMain.Name = "grpMain";
            this.grpMain.Size = new System.Drawing.Size(416, 160);
            this.grpMain.TabIndex = 2;
            this.grpMain.TabStop = false;
            // 
            // panelMain
            // 
            this.panelMain.AutoScroll = true;
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(3, 16);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(410, 141);
            this.panelMain.TabIndex = 0;
            // 
            // grpTitle
            // 
            this.grpTitle.Controls.Add(this.lblTitle);
            this.grpTitle.Location = new System.Drawing.Point(8, 0);
            this.grpTitle.Name = "grpTitle";
            this.grpTitle.Size = new System.Drawing.Size(416, 48);
            this.grpTitle.TabIndex = 3;
            this.grpTitle.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(8, 16);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(400, 24);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "TITLE";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmItemLoadStatus
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(430, 246);
            this.ControlBox = false;
            this.Controls.Add(this.grpMain);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.grpTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MinimumSize = new System.Drawing.Size(432, 248);
            this.Name = "frmItemLoadStatus";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Shown += new System.EventHandler(this.frmItemLoadStatus_Shown);
            this.Load += new System.EventHandler(this.frmItemLoadStatus_Load);
            this.grpMain.ResumeLayout(false);
            this.grpTitle.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Events
        private void frmItemLoadStatus_Load(object sender, EventArgs e)
        {
            CheckForIllegalCrossThreadCalls = false;
            UpdateView();
        }

        private void frmItemLoadStatus_Shown(object sender, EventArgs e)
        {
            // An error leaving this handler would be lost, and the owner left disabled.
            try
            {
                LoadAsync(dbObj1, dbi, currentDb, isStructQuery, selectedDatabase);
            }
            catch (Exception exception)
            {
                new FrmError(exception).ShowDialog(this);
            }
        }
        #endregion

        #region Public Methods
        public void Init(string title, FrmMain frmmain, bool mustClose, DatabaseInfoBase dbObj1, DatabaseObjects dbi, DatabaseInfo currentDb, 
            bool isStructQuery, SelectedDatabase selectedDatabase)
        {
            var addHeight = 0;

            this.selectedDatabase = selectedDatabase;

            lblTitle.Text = title;
            _eventStatusInfos = ThreadHelper.GetEventInfos(false);
            _mustClose = mustClose;
            _frmMain = frmmain;
            this.dbObj1 = dbObj1;
            this.dbi = dbi;
            this.currentDb = currentDb;
            this.isStructQuery = isStructQuery;


            // Example: 12 events give 12*16=192, which is over 141, so addHeight=51. The form
            // becomes 248+51=299, grpMain 211, panelMain 192, and btnClose Top 267. With 25
            // events, 400 is capped at 300, so addHeight=159.
            int containerSize = _eventStatusInfos.Count * LABELHEIGHT;
            if (containerSize > PANELMINHEIGHT)
            {
                if (containerSize > PANELMAXHEIGHT) containerSize = PANELMAXHEIGHT;
                addHeight = containerSize - PANELMINHEIGHT;
                Height = MinimumSize.Height + addHeight;
                grpMain.Height = GROUPMINHEIGHT + addHeight;
                panelMain.Height = PANELMINHEIGHT + addHeight;
                btnClose.Top = CLOSEBUTTONTOP + addHeight;
            }

            btnClose.Visible = _mustClose;

            if (!_mustClose)
            {
                // This is the gap from the group box's bottom to the button's bottom. With
                // designer sizes: (216+23)-(48+160)=31. With 12 events: (267+23)-(48+211)=31 as
                // well, so the group box always takes over the button's 31 pixels.
                addHeight = (btnClose.Top + btnClose.Height) - (grpMain.Top + grpMain.Height);
                grpMain.Height = grpMain.Height + addHeight;
                panelMain.Height = panelMain.Height + addHeight;
            }
        }

        private void UpdateView()
        {
            // Rows are rebuilt from scratch, so calling this again after Init replaces every old
            // row.
            CheckForIllegalCrossThreadCalls = false;
            panelMain.Controls.Clear();
            int top = 0;
            Label lbl;
            PictureBox pct;
            // Rows follow OriginalOrdeer, not the collection's order. Each row sits 16 pixels
            // below the previous one.
            foreach (var item in _eventStatusInfos.OrderBy(z => z.OriginalOrdeer))
            {

                pct = new PictureBox()
                                  {
                                      Name = String.Concat(PICTURECONTROLNAMEPREFIX, item.Id),
                                      Height = LABELHEIGHT,
                                      Width = LABELHEIGHT,
                                      Left = LEFTPOSITIONDEFAULT,
                                      Top = top
                                  };

                lbl = new Label()
                          {
                              Name = String.Concat(CONTROLNAMEPREFIX, item.Id),
                              Text = (item.Description.Length == 0) ? item.Id : item.Description,
                              Top = top,
                              Left = pct.Width + DIFF + LEFTPOSITIONDEFAULT,
                              Height = LABELHEIGHT,
                              TextAlign = ContentAlignment.MiddleLeft
                          };
                lbl.Width = panelMain.Width - lbl.Left;
                lbl.Visible = true;
                panelMain.Controls.Add(pct);
                panelMain.Controls.Add(lbl);

                top = top + lbl.Height;

            }
        }


        public void HideForm()
        {
            // Only a dialog without a Close button is hidden here; with a button, the user
            // dismisses it through the Cancel button.
            if (_mustClose == false)
            {
                Hide();
            }
        }


        /// <summary>
        /// Runs the same load as the Shown handler, with the arguments stored by Init.
        /// </summary>
        public void StartAsync()
        {
            LoadAsync(dbObj1, dbi, currentDb, isStructQuery, selectedDatabase);
        }
        #endregion

        #region Event Status functions

        private void UpdateItem(string eventStatusId)
        {
            // Scans every panel control for the two names built from the Id. Because UpdateView
            // adds the picture before the label, the picture is met first, and the break after the
            // label ends the scan.
            CheckForIllegalCrossThreadCalls = false;

            var lblControlName = String.Concat(CONTROLNAMEPREFIX, eventStatusId);
            var pctControlName = String.Concat(PICTURECONTROLNAMEPREFIX, eventStatusId);

            String iconname;
            String text;
            foreach (var control in panelMain.Controls)
            {
                if (control is PictureBox && ((Control)control).Name == pctControlName)
                {
                    iconname = String.Empty;
                    // Maps the event's stored State to an icon name. A state not listed here keeps
                    // the empty name.
                    switch (_eventStatusInfos[_eventStatusInfos.FindIndex(z => z.Id == eventStatusId)].State)
                    {
                        case EventState.Waiting:
                            iconname = "help";
                            break;
                        case EventState.Running:
                            iconname = "right";
                            break;
                        case EventState.Finished:
                            iconname = "ok";
                            break;
                        case EventState.Cancelled:
                            iconname = "stop";
                            break;
                    }
                    var icon = IconHelper.Instance.SearchIcon(iconname, IconHelper.IconDisplayType.Smallest);
                    // The old bitmap is disposed only after the new one is in place, so the
                    // PictureBox never holds a disposed image.
                    var previousImage = ((PictureBox)control).Image;
                    ((PictureBox)control).Image = icon.ToBitmap();
                    previousImage?.Dispose();
                }
                else if (control is Label && ((Control)control).Name == lblControlName)
                {
                    text = (_eventStatusInfos[_eventStatusInfos.FindIndex(z => z.Id == eventStatusId)].Description.Length > 0) ?
                    _eventStatusInfos[_eventStatusInfos.FindIndex(z => z.Id == eventStatusId)].Description :
                    _eventStatusInfos[_eventStatusInfos.FindIndex(z => z.Id == eventStatusId)].Id;
                    ((Control)control).Text = text;
                    break;
                }
            }
        }

        public void SetEventStatusState(string eventStatusId, EventState state, EventResult result)
        {
            // The state is stored only when the Id is listed. UpdateItem is called in either case
            // and redraws the row from the stored values.
            int eventIndex = _eventStatusInfos.FindIndex(z => z.Id == eventStatusId);
            if (eventIndex > -1)
            {
                _eventStatusInfos[eventIndex].State = state;
                _eventStatusInfos[eventIndex].Result = result;
            }
            UpdateItem(eventStatusId);
        }
        #endregion

        #region Helper Functions

        private void LoadAsync(DatabaseInfoBase dbObj1, DatabaseObjects dbi, DatabaseInfo currentDb, bool isStructQuery, SelectedDatabase selectedDatabase)
        {
            // This collection is a fresh list from ThreadHelper, separate from _eventStatusInfos,
            // and goes to the StatusFormThread.
            var eventStatusInfos = ThreadHelper.GetEventInfos(false);

            dbi.OnStart += LoadStartHandler;
            dbi.OnEnd += LoadEndHandler;
            dbi.OnItemLoadStart += LoadHandler;

            // The status part gets this form twice, plus a title built from the server and
            // database names. The load part gets the side's DatabaseObjects, the other side's info
            // and the configured compare options.
            var manager = new ItemLoadThreadManager(new StatusFormThread(this, this, string.Format("Loading database: {0}.{1}", currentDb.Server.Name, currentDb.Name), eventStatusInfos), new ItemLoadThread(dbi, dbObj1, ConfigInstance.Config.CompareOptions, isStructQuery, selectedDatabase, currentDb));
            try
            {
                // Start returns only when the load has finished. The finally block then removes
                // the handlers, also when Start throws.
                manager.Start();
            }
            finally
            {
                // The side's DatabaseObjects outlives this dialog: its next load must not reach here.
                dbi.OnStart -= LoadStartHandler;
                dbi.OnEnd -= LoadEndHandler;
                dbi.OnItemLoadStart -= LoadHandler;
            }
        }

        private void LoadStartHandler(object sender, DatabaseItemLoadStateEventArgs e)
        {
            CheckForIllegalCrossThreadCalls = false;
            _frmMain.UpdateStatusBar("Loading database objects...");
            // Only Left and Right mark a side as being filled; any other Index just updates the
            // status bar.
            switch (e.Index)
            {
                case SelectedDatabase.Left:
                    _frmMain.Databases.DatabaseLeft.IsUnderFill = true;
                    break;
                case SelectedDatabase.Right:
                    _frmMain.Databases.DatabaseRight.IsUnderFill = true;
                    break;
            }
        }

        private void LoadEndHandler(object sender, DatabaseItemLoadStateEventArgs e)
        {
            CheckForIllegalCrossThreadCalls = false;
            // Clears the text set by LoadStartHandler and LoadHandler, and resets the same side's
            // IsUnderFill flag.
            _frmMain.UpdateStatusBar(String.Empty);

            switch (e.Index)
            {
                case SelectedDatabase.Left:
                    _frmMain.Databases.DatabaseLeft.IsUnderFill = false;
                    break;
                case SelectedDatabase.Right:
                    _frmMain.Databases.DatabaseRight.IsUnderFill = false;
                    break;
            }
        }

        /// <summary>
        /// Raised on the load worker's thread while the UI thread waits for it in Join: the handler
        /// posts itself to the form's thread (BeginInvoke, not Invoke).
        /// </summary>
        private void LoadHandler(object sender, DatabaseItemLoadEventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new DatabaseObjects.DbItemLoadEventHandler(LoadHandler), sender, e);
                return;
            }
            _frmMain.UpdateStatusBar(String.Format("Loading {0} ...", e.ObjectType));
            // The event Id is the object type name, as ThreadHelper.GetEventInfos lists them.
            this.UpdateItem(e.ObjectType);
        }

        #endregion

    }

}
