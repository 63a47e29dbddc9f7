namespace DbDiff.DbDiffWinClient.Forms
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;
    using DbDiff.DatabaseObject;
    using DbDiff.DbDiffWinClient;
    using DbDiff.DbDiffWinClient.Helper;
    /// <summary>
    /// DONT USE TRANSLATE CONTROL
    /// </summary>
    public class frmItemLoadStatus : System.Windows.Forms.Form
    {
        private const int DIFF = 8;
        private const int PANELMINHEIGHT = 141;
        private const int PANELMAXHEIGHT = 300;
        private const int GROUPMINHEIGHT = 160;
        private const int LABELHEIGHT = 16;
        private const int CLOSEBUTTONTOP = 216;
        private const string CONTROLNAMEPREFIX = "lbl";
        private const string PICTURECONTROLNAMEPREFIX = "pct";
        private const int LEFTPOSITIONDEFAULT = 20;
        private bool _mustClose;
        private EventStatusInfoCollection _eventStatusInfos;
        /// <summary>
        /// This fields is setted in Init method
        /// </summary>
        private frmMain _frmMain;

        /// <summary>
        /// This fields is setted in Init method
        /// </summary>
        private DbObjects dbObj1;

        /// <summary>
        /// This fields is setted in Init method
        /// </summary>
        private DbInfo dbi;

        /// <summary>
        /// This fields is setted in Init method
        /// </summary>
        private DatabaseInfo currentDb;

        /// <summary>
        /// This fields is setted in Init method
        /// </summary>
        private bool isStructQuery;

        private System.Windows.Forms.Button btnClose;

        private System.Windows.Forms.GroupBox grpMain;

        private System.Windows.Forms.Panel panelMain;

        private System.Windows.Forms.GroupBox grpTitle;

        private System.Windows.Forms.Label lblTitle;

        /// <summary>
        ///  Designer variable
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Class constructor
        /// </summary>
        public frmItemLoadStatus()
        {
            InitializeComponent();
            this._eventStatusInfos = new EventStatusInfoCollection();
            this._mustClose = true;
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
            this.btnClose.Location = new System.Drawing.Point(176, CLOSEBUTTONTOP);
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
            this.grpMain.Size = new System.Drawing.Size(416, GROUPMINHEIGHT);
            this.grpMain.TabIndex = 0x2;
            this.grpMain.TabStop = false;
            // 
            // panelMain
            // 
            this.panelMain.AutoScroll = true;
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(3, 16);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(410, PANELMINHEIGHT);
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

        /// <summary>
        /// This method is the init for the form
        /// </summary>
        /// <param name="title">indicates the status Title</param>
        /// <param name="frmmain">parent form</param>
        /// <param name="mustClose">if true the form can be closed by the user</param>
        /// <param name="dbObj1">used to load the DatabaseInfo only if the second parameter is not specified</param>
        /// <param name="dbi">database info to be loaded (if not specified you have to manually call the LoadAsync method) </param> 
        /// <param name="currentDb">database (only for the message status)</param>
        /// <param name="isStructQuery">true if you want to load the structure query  too (false by default)</param>
        public void Init(string title, frmMain frmmain, bool mustClose, DbObjects dbObj1, DbInfo dbi, DatabaseInfo currentDb, bool isStructQuery)
        {
            // Stays 0 when the list fits the minimum panel height, so the form keeps its designer
            // size.
            int diff = 0;
            this.lblTitle.Text = title;
            // Built without the foreign key row, so the list has 14 entries and no "foreign keys"
            // item can be updated here.
            this._eventStatusInfos = this.FillEventStatusInfo(false);
            this._mustClose = mustClose;
            this._frmMain = frmmain;

            // dbObj1, dbi, currentDb, isStructQuery
            this.dbObj1 = dbObj1;
            // Init must run before the form is shown, because the Shown handler starts loading
            // with these fields.
            this.dbi = dbi;
            this.currentDb = currentDb;
            this.isStructQuery = isStructQuery;

            // calculate the dimension
            int newHeight = this._eventStatusInfos.Count * LABELHEIGHT;
            // The panel starts at 141 px. With 14 rows of 16 px, newHeight is 224, so the form
            // grows.
            if (newHeight > PANELMINHEIGHT)
            {
                if (newHeight > PANELMAXHEIGHT)
                {
                    // Beyond 300 px the panel stops growing and AutoScroll lets the rows scroll.
                    newHeight = PANELMAXHEIGHT;
                }

                // Every control below the panel moves by the same amount. With 224 this is 83:
                // form 248+83=331, group 243, panel 224, close button top 299.
                diff = newHeight - PANELMINHEIGHT;
                this.Height = this.MinimumSize.Height + diff;
                this.grpMain.Height = GROUPMINHEIGHT + diff;
                this.panelMain.Height = PANELMINHEIGHT + diff;
                this.btnClose.Top = CLOSEBUTTONTOP + diff;
            }

            // hide or let me close the form
            this.btnClose.Visible = this._mustClose;

            // manage if we don't have the btnClose
            if (!this._mustClose)
            {
                // Gives the hidden button's space to the group. With the 14-row sizes:
                // 299+23-(48+243)=31 px more for the group and the panel.
                diff = this.btnClose.Top + this.btnClose.Height - (this.grpMain.Top + this.grpMain.Height);
                this.grpMain.Height += diff;
                this.panelMain.Height += diff;
            }
        }

        /// <summary>
        /// This method update the items control
        /// </summary>
        private void UpdateView()
        {
            Control.CheckForIllegalCrossThreadCalls = false;
            // Removes the previous rows so a rebuild does not leave two controls with the same
            // name.
            this.panelMain.Controls.Clear();
            Label label;
            PictureBox picture;
            int newTop;
            int leftPosition = LEFTPOSITIONDEFAULT;

            newTop = 0;
            // Rows are laid out in the order the items were added in FillEventStatusInfo.
            foreach (string key in this._eventStatusInfos.KeysOriginalOrder)
            {
                // get the current EventStatusInfo
                EventStatusInfo eventStatusInfo = this._eventStatusInfos[key];

                // create a PictureBox
                picture = new PictureBox();
                // UpdateItem finds the controls by these "pct"/"lbl" + Id names, so the prefixes
                // and the Id must stay in step.
                picture.Name = PICTURECONTROLNAMEPREFIX + eventStatusInfo.Id;
                picture.Height = LABELHEIGHT;
                picture.Width = LABELHEIGHT;
                picture.Left = leftPosition;
                picture.Top = newTop;

                // create the label
                label = new Label();
                label.Name = CONTROLNAMEPREFIX + eventStatusInfo.Id;
                // get the descriptop
                if (eventStatusInfo.Description.Length == 0)
                {
                    // An empty description falls back to the Id, the same rule UpdateItem uses.
                    label.Text = eventStatusInfo.Id;
                }
                else
                {
                    label.Text = eventStatusInfo.Description;
                }

                label.Top = newTop;
                // The text starts after the 16 px icon plus an 8 px gap: 20+16+8=44.
                label.Left = picture.Width + DIFF + leftPosition;
                label.Height = LABELHEIGHT;
                label.TextAlign = ContentAlignment.MiddleLeft;
                // The label fills the rest of the panel width, 410-44=366 at the designer size.
                label.Width = this.panelMain.Width - label.Left;
                label.Visible = true;

                // add the new controls to the panelMain
                this.panelMain.Controls.Add(picture);
                this.panelMain.Controls.Add(label);
                // Each row sits 16 px below the previous one, so row n starts at 16*n.
                newTop += label.Height;
            }
        }

        /// <summary>
        /// Hides the form when it cannot be closed by the user.
        /// </summary>
        public void HideForm()
        {
            // A form the user can close stays visible; only the non-closable form is hidden from
            // code.
            if (!this._mustClose)
            {
                this.Hide();
            }
        }

        /// <summary>
        /// Load event handler
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">The EventArgs parameter.</param>
        private void frmItemLoadStatus_Load(object sender, System.EventArgs e)
        {
            Control.CheckForIllegalCrossThreadCalls = false;
            this.UpdateView();
        }

        /// <summary>
        /// Method to starts a async loading
        /// </summary>
        public void StartAsync()
        {
            this.LoadAsync(dbObj1, dbi, currentDb, isStructQuery);
        }

        /// <summary>
        /// Method to update an item (the image and the text)
        /// </summary>
        /// <param name="eventStatusId">event status id to update</param>
        private void UpdateItem(string eventStatusId)
        {
            Control.CheckForIllegalCrossThreadCalls = false;
            string nameLabel = CONTROLNAMEPREFIX + eventStatusId;
            string namePictBox = PICTURECONTROLNAMEPREFIX + eventStatusId;

            // item who is the descriprion puth in the label
            string textLabel;

            Icon icon;
            // The break after the label relies on each picture being added before its label. A
            // label found first would stop the search before its icon is set.
            foreach (Control c in this.panelMain.Controls)
            {
                // search the PictureBox
                if (c is PictureBox && c.Name == namePictBox)
                {
                    Image previousImage = ((PictureBox)c).Image;
                    // get the state image
                    switch (this._eventStatusInfos[eventStatusId].State)
                    {
                        // Each state maps to one icon. Any other state leaves the current image
                        // unchanged.
                        case EventState.Waiting:
                            // get the icon and updare the PictureBox
                            icon = IconHelper.Instance.SearchIcon("help", IconHelper.IconDisplayType.Smallest);
                            ((PictureBox)c).Image = icon.ToBitmap();
                            break;

                        case EventState.Running:
                            icon = IconHelper.Instance.SearchIcon("right", IconHelper.IconDisplayType.Smallest);
                            ((PictureBox)c).Image = icon.ToBitmap();
                            break;

                        case EventState.Finished:
                            icon = IconHelper.Instance.SearchIcon("ok", IconHelper.IconDisplayType.Smallest);
                            ((PictureBox)c).Image = icon.ToBitmap();
                            break;

                        case EventState.Cancelled:
                            icon = IconHelper.Instance.SearchIcon("stop", IconHelper.IconDisplayType.Smallest);
                            ((PictureBox)c).Image = icon.ToBitmap();
                            break;
                    }
                    // The bitmap a new one replaced is disposed.
                    if (previousImage != null && previousImage != ((PictureBox)c).Image)
                    {
                        previousImage.Dispose();
                    }
                }
                else if (c is Label && c.Name == nameLabel)
                {
                    // get the text
                    if (this._eventStatusInfos[eventStatusId].Description.Length > 0)
                    {
                        textLabel = this._eventStatusInfos[eventStatusId].Description;
                    }
                    else
                    {
                        textLabel = this._eventStatusInfos[eventStatusId].Id;
                    }

                    c.Text = textLabel;
                    break;
                }
            }
        }

        /// <summary>
        /// Method to set the EventStatus state and the updating the control.
        /// </summary>
        /// <param name="eventStatusId">Event Status id</param>
        /// <param name="state">The EventState to be updated </param>
        /// <param name="result">The EventResult to be updated </param>
        public void SetEventStatusState(string eventStatusId, EventState state, EventResult result)
        {
            if (this._eventStatusInfos.ContainsKey(eventStatusId))
            {
                this._eventStatusInfos[eventStatusId].State = state;
                this._eventStatusInfos[eventStatusId].Result = result;
            }

            this.UpdateItem(eventStatusId);
        }

        /// <summary>
        /// Method to start the async loading
        /// </summary>
        /// <param name="dbObj1">used to load the DatabaseInfo only if the second parameter is not specified</param>
        /// <param name="dbi">database info to be loaded (if not specified you have to manually call the LoadAsync method)</param>
        /// <param name="currentDb">database (only for the message status)</param>
        /// <param name="isStructQuery">true if you want to load the structure query too (false by default)</param>
        private void LoadAsync(DbObjects dbObj1, DbInfo dbi, DatabaseInfo currentDb, bool isStructQuery)
        {
            // A new list with the same rows as the one built in Init, not the instance this form
            // displays.
            EventStatusInfoCollection eventStatusInfos = this.FillEventStatusInfo(false);

            // assign the event when we load the single item
            dbi.OnStart += new DbInfo.DbItemLoadStateEventHandler(this.LoadStartHandler);
            // The handlers are added on every call, so each call adds one more subscription to the
            // same dbi.
            dbi.OnEnd += new DbInfo.DbItemLoadStateEventHandler(this.LoadEndHandler);
            dbi.OnItemLoadStart += new DbInfo.DbItemLoadEventHandler(this.LoadHandler);

            // create the thread status form
            StatusFormThread statusFormThread = new StatusFormThread(this, this, "Loading database: " + currentDb.Server.Name + "." + currentDb.Name, eventStatusInfos);

            // create the itemloadThread
            ItemLoadThread itemLoadThread = new ItemLoadThread(dbi, dbObj1, DbDiff.Common.Config.Instance.CompareOptions, isStructQuery);

            // creaate the thread
            ItemLoadThreadManager itemLoadThreadManager = new ItemLoadThreadManager(statusFormThread, itemLoadThread);
            itemLoadThreadManager.Start();
        }

        /// <summary>
        /// This method create a new EventStatusInfoCollection collection filled with all EventStateInfo
        /// </summary>
        /// <param name="isCompare">if true fill the foreign keys infos</param>
        /// <returns>return the EventStatusInfoCollection filled</returns>
        private EventStatusInfoCollection FillEventStatusInfo(bool isCompare)
        {
            EventStatusInfoCollection eventStatusInfos = new EventStatusInfoCollection();
            eventStatusInfos.Add(new EventStatusInfo("server", "Server info"));
            eventStatusInfos.Add(new EventStatusInfo("database", "Database info"));
            eventStatusInfos.Add(new EventStatusInfo("udts", "UDTS"));
            eventStatusInfos.Add(new EventStatusInfo("defaults", "Defaults"));
            eventStatusInfos.Add(new EventStatusInfo("default constraint", "Default constraints"));
            eventStatusInfos.Add(new EventStatusInfo("rules", "Rules"));
            eventStatusInfos.Add(new EventStatusInfo("tables", "Tables"));
            eventStatusInfos.Add(new EventStatusInfo("fields", "Fields"));
            eventStatusInfos.Add(new EventStatusInfo("indexes", "Indexes"));
            // The foreign keys row is added only for a compare, between indexes and check
            // constraints.
            if (isCompare)
            {
                eventStatusInfos.Add(new EventStatusInfo("foreign keys", "Foreign keys"));
            }

            eventStatusInfos.Add(new EventStatusInfo("check constraints", "Check constraints"));
            eventStatusInfos.Add(new EventStatusInfo("procedures", "Procedures"));
            eventStatusInfos.Add(new EventStatusInfo("triggers", "Triggers"));
            eventStatusInfos.Add(new EventStatusInfo("views", "Views"));
            eventStatusInfos.Add(new EventStatusInfo("functions", "Functions"));

            return eventStatusInfos;
        }

        /// <summary>
        /// The handler that is invoked when the DbInfo objects begans to load
        /// </summary>
        /// <param name="sender">DbInfo object that sends this event</param>
        /// <param name="e">parameters</param>
        private void LoadStartHandler(object sender, DbItemLoadStateEventArgs e)
        {
            Control.CheckForIllegalCrossThreadCalls = false;
            this._frmMain.UpdateStatusBar("Loading database objects...");
            // Index 1 marks the left database and 2 the right one as loading. Other values change
            // only the status bar.
            switch (e.Index)
            {
                case 1:
                    this._frmMain._databases.DatabaseLeft.IsUnderFill = true;
                    break;

                case 2:
                    this._frmMain._databases.DatabaseRight.IsUnderFill = true;
                    break;
            }
        }

        /// <summary>
        /// The handler that is invoked when the DbInfo objects has end to load
        /// </summary>
        /// <param name="sender">DbInfo object that sends this event</param>
        /// <param name="e">parameters</param>
        private void LoadEndHandler(object sender, DbItemLoadStateEventArgs e)
        {
            Control.CheckForIllegalCrossThreadCalls = false;
            this._frmMain.UpdateStatusBar(string.Empty);
            // Clears the flag that LoadStartHandler set for the same index.
            switch (e.Index)
            {
                case 1:
                    this._frmMain._databases.DatabaseLeft.IsUnderFill = false;
                    break;

                case 2:
                    this._frmMain._databases.DatabaseRight.IsUnderFill = false;
                    break;
            }
        }

        /// <summary>
        /// The handler that is invoked when a single database object begans to load
        /// </summary>
        /// <param name="sender">DbInfo object that sends this event</param>
        /// <param name="e">parameters</param>
        private void LoadHandler(object sender, DbItemLoadEventArgs e)
        {
            // Raised on the loader thread while the UI thread waits for it: the handler posts
            // itself to the form's thread (BeginInvoke, not Invoke).
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new DbInfo.DbItemLoadEventHandler(this.LoadHandler), sender, e);
                return;
            }
            this._frmMain.UpdateStatusBar("Loading " + e.ObjectType + " ...");
            this.UpdateItem(e.DbInfoIndex.ToString());
        }

        /// <summary>
        /// Shown event handler, starts the async loading
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">The EventArgs parameter.</param>
        private void frmItemLoadStatus_Shown(object sender, EventArgs e)
        {
            // Shown runs after Load has built the rows, so loading starts once the items exist on
            // screen. Without database info the caller starts the load itself (see Init).
            if (this.dbi != null)
            {
                this.LoadAsync(dbObj1, dbi, currentDb, isStructQuery);
            }
        }
    }
}
