/*
 * Main window of the client: it keeps the left and right databases and their comparison in one
 * Databases object and lets the user connect, load, compare, script and set options. Each command,
 * including each toolbar button through its menu item, goes through Run, so an exception shows in
 * an error dialog and the program keeps running. Commands that change the databases end by
 * rebuilding the tree with ShowTree, and selecting a node puts the view stored in its tag into the
 * right panel. Settings size the window on load, may reconnect the last databases once it is
 * shown, and are saved on closing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DbDiff.Common.Comparer;
using DbDiff.Common.Helper;
using DbDiff.Common.Model;
using DbDiff.WinClient.BusinessObjects;
using DbDiff.WinClient.Forms.DbItems;
using DbDiff.WinClient.Forms.Status;
using DbDiff.WinClient.Helper;

namespace DbDiff.WinClient.Forms
{
    /// <summary>
    /// The main window: a tree of the loaded databases and of their comparison on the left, the
    /// selected node's view on the right, and the commands in the menu and the toolbar.
    /// </summary>
    public class FrmMain : Form
    {
        private MainMenu mainMenu;
        private MenuItem mnuFile;
        private MenuItem mnuRegisterServer;
        private MenuItem mnuConnectLeft;
        private MenuItem mnuConnectRight;
        private MenuItem mnuLoadLeft;
        private MenuItem mnuLoadRight;
        private MenuItem mnuSeparator;
        private MenuItem mnuExit;
        private MenuItem mnuCompare;
        private MenuItem mnuCompareDatabases;
        private MenuItem mnuAlterFromLeft;
        private MenuItem mnuAlterFromRight;
        private MenuItem mnuTools;
        private MenuItem mnuOptions;
        private ToolBar toolBar;
        private ToolBarButton tbbConnectLeft;
        private ToolBarButton tbbConnectRight;
        private ToolBarButton tbbLoadLeft;
        private ToolBarButton tbbLoadRight;
        private ToolBarButton tbbCompare;
        private StatusBar statusBar;
        /// <summary>
        /// Each node's Tag is a TagInfo2 holding the node's object type, the object it stands for,
        /// and its view, which is null for a database not yet loaded.
        /// </summary>
        private TreeView tvDatabases;
        private Splitter splitterTree;
        private Panel panelView;

        public FrmMain()
        {
            InitializeComponent();
            Databases = new Databases();
        }

        /// <summary>
        /// The left and right databases and their comparison.
        /// </summary>
        public Databases Databases { get; private set; }

        /// <summary>
        /// Shows the text in the status bar. The loader thread calls this while the window's thread
        /// waits for it to end, so from another thread the text is posted, not sent.
        /// </summary>
        public void UpdateStatusBar(string text)
        {
            // InvokeRequired is true on any thread but the one that created the window, and
            // controls may only be touched from that thread.
            if (InvokeRequired)
            {
                // BeginInvoke returns at once. Invoke would block the loader until the window's
                // thread ran the call, but that thread is itself waiting for the loader, so both
                // would hang.
                BeginInvoke(new Action<string>(UpdateStatusBar), text);
            }
            else
            {
                statusBar.Text = text;
            }
        }

        #region Commands

        /// <summary>
        /// Connects the database and puts it on the given side. A comparison made before no longer
        /// holds.
        /// </summary>
        internal void SetDatabase(SelectedDatabase side, DatabaseInfo database)
        {
            // Connect runs before the side is assigned, so if it throws, the database on that side
            // stays as it was and Run shows the error.
            database.Connect();
            if (side == SelectedDatabase.Left)
            {
                Databases.DatabaseLeft = database;
            }
            else
            {
                Databases.DatabaseRight = database;
            }
            // The old Diff is kept but no longer shown, since ShowTree adds the compare nodes only
            // while IsCompared is true.
            Databases.IsCompared = false;
            ShowTree();
        }

        private DatabaseInfo GetDatabase(SelectedDatabase side)
        {
            return side == SelectedDatabase.Left ? Databases.DatabaseLeft : Databases.DatabaseRight;
        }

        private void ConnectDatabase(SelectedDatabase side)
        {
            // The dialog starts from the database already on that side, and only OK replaces it.
            using (var frmConnect = new FrmConnectDb(GetDatabase(side)))
            {
                if (frmConnect.ShowDialog(this) == DialogResult.OK)
                {
                    SetDatabase(side, frmConnect.Database);
                }
            }
        }

        /// <summary>
        /// Loads the objects of one side in the load status dialog; the user closes it when the
        /// load is over.
        /// </summary>
        private void LoadDatabase(SelectedDatabase side)
        {
            DatabaseInfo database = GetDatabase(side);
            using (var frmStatus = new FrmItemLoadStatus())
            {
                frmStatus.Init(string.Format("Loading database: {0}.{1}", database.Server.Name, database.Name), this, true,
                    database.DatabaseObjects.DatabaseInfo, database.DatabaseObjects, database, false, side);
                // ShowDialog blocks until the user closes the dialog, so the tree is rebuilt only
                // after the load.
                frmStatus.ShowDialog(this);
            }
            ShowTree();
        }

        /// <summary>
        /// Compares the two loaded databases in the compare status dialog, which keeps its log
        /// open until the user closes it.
        /// </summary>
        private void CompareDatabases()
        {
            using (var frmStatus = new frmCompareStatus())
            {
                // The comparison starts only once the dialog is visible, so its progress has a
                // form to go to. An error is shown by Run while the status dialog is still open.
                frmStatus.Shown += (sender, e) => Run(() => Compare(frmStatus));
                frmStatus.ShowDialog(this);
            }
            ShowTree();
        }

        /// <summary>
        /// Runs the comparison, with its progress in the given status form, and keeps the result
        /// in Databases.Diff.
        /// </summary>
        internal void Compare(frmCompareStatus frmStatus)
        {
            // Diff is read from manager.DatabaseCompare as soon as Start returns.
            var manager = new CompareThreadManager(
                new CompareFormThread(frmStatus, this, string.Format("Compare {0} with {1}", Databases.DatabaseLeft.Name, Databases.DatabaseRight.Name)),
                new CompareWorkerThread(Databases.DatabaseLeft.DatabaseObjects, Databases.DatabaseRight.DatabaseObjects));
            manager.Start();
            Databases.Diff = manager.DatabaseCompare.Diff;
            // If the comparison throws, neither Diff nor IsCompared is changed, because both
            // assignments come after Start.
            Databases.IsCompared = true;
        }

        private void ShowOptions()
        {
            using (var frmOptions = new FrmOptionsX())
            {
                if (frmOptions.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                // Only the sides already loaded are loaded again.
                if (frmOptions.Reload)
                {
                    if (Databases.DatabaseLeft.IsLoaded)
                    {
                        LoadDatabase(SelectedDatabase.Left);
                    }
                    if (Databases.DatabaseRight.IsLoaded)
                    {
                        LoadDatabase(SelectedDatabase.Right);
                    }
                }
                // Reloading does not clear IsCompared, so with Reload but no Recompare the tree
                // still shows the comparison made from the earlier load.
                if (frmOptions.Recompare && Databases.IsCompared)
                {
                    CompareDatabases();
                }
                ShowTree();
            }
        }

        private void ShowAlterScript(DatabaseUpgrade.UpgradeDirection direction, string title)
        {
            // Built from Databases.Diff as stored by the last Compare, together with Databases for
            // the two sides.
            string script = new DatabaseUpgrade(direction, Databases.Diff, Databases).Upgrade();
            using (var frmAlterScript = new FrmAlterScript(title, script))
            {
                frmAlterScript.ShowDialog(this);
            }
        }

        /// <summary>
        /// Runs a command and shows its error, if any.
        /// </summary>
        private void Run(Action command)
        {
            // Every exception is caught, so a failed command leaves the window open and the state
            // as far as the command got.
            try
            {
                command();
            }
            catch (Exception exception)
            {
                using (var frmError = new FrmError(exception))
                {
                    frmError.ShowDialog(this);
                }
            }
        }

        #endregion

        #region Tree

        /// <summary>
        /// Builds the tree again: a node for each connected database, with the views of its objects
        /// once it is loaded, and the views of the comparison once both are compared.
        /// </summary>
        internal void ShowTree()
        {
            // BeginUpdate stops repainting until EndUpdate, so the rebuild appears at once.
            // Clearing the panel drops the view of the old selection, whose node no longer exists.
            tvDatabases.BeginUpdate();
            tvDatabases.Nodes.Clear();
            panelView.Controls.Clear();
            AddDatabaseNodes("Left", Databases.DatabaseLeft);
            AddDatabaseNodes("Right", Databases.DatabaseRight);
            if (Databases.IsCompared)
            {
                // The compare nodes carry Databases, both sides together, while the nodes of each
                // side carry one DatabaseInfo.
                TreeNode compareNode = AddNode(tvDatabases.Nodes, "Compare", DatabaseObjectTypes.Database, Databases, new UcDatabaseDiff(Databases, "Database properties"));
                AddNode(compareNode.Nodes, "Server", DatabaseObjectTypes.Server, Databases, new UcServerDiff(Databases, "Server properties"));
                // Tables is not among GetKinds because it has views of its own, but it hides with
                // its setting in the same way.
                if (ConfigInstance.Config.IsTablesVisible)
                {
                    AddNode(compareNode.Nodes, "Tables", DatabaseObjectTypes.Table, Databases, new UcTableDiff(Databases, "Tables"));
                }
                foreach (var kind in GetKinds())
                {
                    if (kind.Visible)
                    {
                        AddNode(compareNode.Nodes, kind.Title, kind.Type, Databases, new UcExecDiff(Databases, kind.Title, kind.Type));
                    }
                }
            }
            tvDatabases.ExpandAll();
            tvDatabases.EndUpdate();
        }

        private void AddDatabaseNodes(string side, DatabaseInfo database)
        {
            // A side that was never connected gets no node. A side that is connected but not
            // loaded gets a node with no view, so selecting it only empties the panel.
            if (!database.IsConnected)
            {
                return;
            }
            string text = string.Format("{0}: {1}.{2}", side, database.Server.Name, database.Name);
            if (!database.IsLoaded)
            {
                AddNode(tvDatabases.Nodes, text, DatabaseObjectTypes.Database, database, null);
                return;
            }
            TreeNode databaseNode = AddNode(tvDatabases.Nodes, text, DatabaseObjectTypes.Database, database, new UcDatabase(database));
            AddNode(databaseNode.Nodes, "Server", DatabaseObjectTypes.Server, database, new UcServer(database));
            if (ConfigInstance.Config.IsTablesVisible)
            {
                AddNode(databaseNode.Nodes, "Tables", DatabaseObjectTypes.Table, database, new UcTable(database));
            }
            foreach (var kind in GetKinds())
            {
                if (kind.Visible)
                {
                    AddNode(databaseNode.Nodes, kind.Title, kind.Type, database, new UcExec(database, kind.Title, kind.Type));
                }
            }
        }

        /// <summary>
        /// The kinds of objects shown in a list of their own, and whether the settings show them.
        /// </summary>
        private static (DatabaseObjectTypes Type, string Title, bool Visible)[] GetKinds()
        {
            Config config = ConfigInstance.Config;
            // The order here is the order of the nodes under each database and under Compare.
            return new[]
            {
                (DatabaseObjectTypes.Procedure, "Procedures", config.IsProceduresVisible),
                (DatabaseObjectTypes.Function, "Functions", config.IsFunctionsVisible),
                (DatabaseObjectTypes.Trigger, "Triggers", config.IsTriggersVisible),
                (DatabaseObjectTypes.View, "Views", config.IsViewsVisible),
                (DatabaseObjectTypes.Rule, "Rules", config.IsRulesVisible),
                (DatabaseObjectTypes.Default, "Defaults", config.IsDefaultsVisible),
                (DatabaseObjectTypes.User, "Users", config.IsUsersVisible),
                (DatabaseObjectTypes.UDT, "User defined types", config.IsUDTVisible)
            };
        }

        private static TreeNode AddNode(TreeNodeCollection nodes, string text, DatabaseObjectTypes nodeType, object item, UcDbItemBase view)
        {
            var node = new TreeNode(text) { Tag = new TagInfo2(nodeType, item, view) };
            nodes.Add(node);
            return node;
        }

        #endregion

        #region Events

        private void FrmMain_Load(object sender, EventArgs e)
        {
            Config config = ConfigInstance.Config;
            // Settings written before any window was closed hold no size; Mono does not apply the
            // minimum size by itself.
            Size = new Size(Math.Max(config.ClientWindowWidth, MinimumSize.Width), Math.Max(config.ClientWindowHeight, MinimumSize.Height));
            // The state is set after the size, so a maximized window still has the saved size to
            // restore to.
            WindowState = config.ClientWindowState;
            toolBar.Visible = config.IsToolBar;
            statusBar.Visible = config.IsStatusBar;
        }

        /// <summary>
        /// With AutoConnect the databases of the last session are connected and loaded again.
        /// </summary>
        private void FrmMain_Shown(object sender, EventArgs e)
        {
            Config config = ConfigInstance.Config;
            if (!config.AutoConnect)
            {
                return;
            }
            // Each side is connected and then loaded. If the left side throws, Run stops there and
            // the right side is not tried.
            Run(() =>
            {
                if (config.Database1 != null)
                {
                    SetDatabase(SelectedDatabase.Left, config.Database1);
                    LoadDatabase(SelectedDatabase.Left);
                }
                if (config.Database2 != null)
                {
                    SetDatabase(SelectedDatabase.Right, config.Database2);
                    LoadDatabase(SelectedDatabase.Right);
                }
            });
        }

        private void FrmMain_Closing(object sender, CancelEventArgs e)
        {
            // The save runs inside Run, so a failure shows an error while the window still closes.
            // Databases is disposed afterwards either way.
            Run(() => ConfigLoader.Save(Databases.DatabaseLeft, Databases.DatabaseRight, WindowState, Width, Height, Program.IsConfigEncrypted, ConfigInstance.Config));
            Databases.Dispose();
        }

        private void TvDatabases_AfterSelect(object sender, TreeViewEventArgs e)
        {
            Run(() =>
            {
                panelView.Controls.Clear();
                // A node with a null view, one for a database not loaded yet, leaves the panel
                // empty.
                UcDbItemBase view = ((TagInfo2)e.Node.Tag).View;
                if (view != null)
                {
                    view.Dock = DockStyle.Fill;
                    panelView.Controls.Add(view);
                    view.ShowView();
                }
            });
        }

        /// <summary>
        /// Each button's Tag is the MenuItem set for it in InitializeComponent. PerformClick raises
        /// that item's Click, so the toolbar and the menu share one handler and its Run.
        /// </summary>
        private void ToolBar_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            ((MenuItem)e.Button.Tag).PerformClick();
        }

        private void MnuRegisterServer_Click(object sender, EventArgs e)
        {
            Run(() =>
            {
                using (var frmRegisterServer = new FrmRegisterServer())
                {
                    frmRegisterServer.ShowDialog(this);
                }
            });
        }

        private void MnuConnectLeft_Click(object sender, EventArgs e)
        {
            Run(() => ConnectDatabase(SelectedDatabase.Left));
        }

        private void MnuConnectRight_Click(object sender, EventArgs e)
        {
            Run(() => ConnectDatabase(SelectedDatabase.Right));
        }

        private void MnuLoadLeft_Click(object sender, EventArgs e)
        {
            Run(() => LoadDatabase(SelectedDatabase.Left));
        }

        private void MnuLoadRight_Click(object sender, EventArgs e)
        {
            Run(() => LoadDatabase(SelectedDatabase.Right));
        }

        private void MnuExit_Click(object sender, EventArgs e)
        {
            // Close raises Closing, where the settings are saved and the databases disposed.
            Close();
        }

        private void MnuCompareDatabases_Click(object sender, EventArgs e)
        {
            Run(CompareDatabases);
        }

        private void MnuAlterFromLeft_Click(object sender, EventArgs e)
        {
            Run(() => ShowAlterScript(DatabaseUpgrade.UpgradeDirection.FromLeft, "Alter script from left"));
        }

        private void MnuAlterFromRight_Click(object sender, EventArgs e)
        {
            Run(() => ShowAlterScript(DatabaseUpgrade.UpgradeDirection.FromRight, "Alter script from right"));
        }

        private void MnuOptions_Click(object sender, EventArgs e)
        {
            Run(ShowOptions);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the menus, toolbar, status bar, tree, splitter and view panel and wires their
        /// events. The fill-docked panel is added first, so it takes the space that the tree,
        /// splitter, toolbar and status bar leave.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenu = new MainMenu();
            this.mnuFile = new MenuItem();
            this.mnuRegisterServer = new MenuItem();
            this.mnuConnectLeft = new MenuItem();
            this.mnuConnectRight = new MenuItem();
            this.mnuLoadLeft = new MenuItem();
            this.mnuLoadRight = new MenuItem();
            this.mnuSeparator = new MenuItem();
            this.mnuExit = new MenuItem();
            this.mnuCompare = new MenuItem();
            this.mnuCompareDatabases = new MenuItem();
            this.mnuAlterFromLeft = new MenuItem();
            this.mnuAlterFromRight = new MenuItem();
            this.mnuTools = new MenuItem();
            this.mnuOptions = new MenuItem();
            this.toolBar = new ToolBar();
            this.tbbConnectLeft = new ToolBarButton();
            this.tbbConnectRight = new ToolBarButton();
            this.tbbLoadLeft = new ToolBarButton();
            this.tbbLoadRight = new ToolBarButton();
            this.tbbCompare = new ToolBarButton();
            this.statusBar = new StatusBar();
            this.tvDatabases = new TreeView();
            this.splitterTree = new Splitter();
            this.panelView = new Panel();
            this.SuspendLayout();
            // 
            // mainMenu
            // 
            this.mainMenu.MenuItems.AddRange(new MenuItem[] { this.mnuFile, this.mnuCompare, this.mnuTools });
            // 
            // mnuFile
            // 
            this.mnuFile.Index = 0;
            this.mnuFile.MenuItems.AddRange(new MenuItem[] { this.mnuRegisterServer, this.mnuConnectLeft, this.mnuConnectRight, this.mnuLoadLeft, this.mnuLoadRight, this.mnuSeparator, this.mnuExit });
            this.mnuFile.Text = "&File";
            // 
            // mnuRegisterServer
            // 
            this.mnuRegisterServer.Index = 0;
            this.mnuRegisterServer.Text = "&Register server...";
            this.mnuRegisterServer.Click += new EventHandler(this.MnuRegisterServer_Click);
            // 
            // mnuConnectLeft
            // 
            this.mnuConnectLeft.Index = 1;
            this.mnuConnectLeft.Text = "Connect &left database...";
            this.mnuConnectLeft.Click += new EventHandler(this.MnuConnectLeft_Click);
            // 
            // mnuConnectRight
            // 
            this.mnuConnectRight.Index = 2;
            this.mnuConnectRight.Text = "Connect &right database...";
            this.mnuConnectRight.Click += new EventHandler(this.MnuConnectRight_Click);
            // 
            // mnuLoadLeft
            // 
            this.mnuLoadLeft.Index = 3;
            this.mnuLoadLeft.Text = "Load left database";
            this.mnuLoadLeft.Click += new EventHandler(this.MnuLoadLeft_Click);
            // 
            // mnuLoadRight
            // 
            this.mnuLoadRight.Index = 4;
            this.mnuLoadRight.Text = "Load right database";
            this.mnuLoadRight.Click += new EventHandler(this.MnuLoadRight_Click);
            // 
            // mnuSeparator
            // 
            this.mnuSeparator.Index = 5;
            this.mnuSeparator.Text = "-";
            // 
            // mnuExit
            // 
            this.mnuExit.Index = 6;
            this.mnuExit.Text = "E&xit";
            this.mnuExit.Click += new EventHandler(this.MnuExit_Click);
            // 
            // mnuCompare
            // 
            this.mnuCompare.Index = 1;
            this.mnuCompare.MenuItems.AddRange(new MenuItem[] { this.mnuCompareDatabases, this.mnuAlterFromLeft, this.mnuAlterFromRight });
            this.mnuCompare.Text = "&Compare";
            // 
            // mnuCompareDatabases
            // 
            this.mnuCompareDatabases.Index = 0;
            this.mnuCompareDatabases.Text = "&Compare databases";
            this.mnuCompareDatabases.Click += new EventHandler(this.MnuCompareDatabases_Click);
            // 
            // mnuAlterFromLeft
            // 
            this.mnuAlterFromLeft.Index = 1;
            this.mnuAlterFromLeft.Text = "Alter script from &left...";
            this.mnuAlterFromLeft.Click += new EventHandler(this.MnuAlterFromLeft_Click);
            // 
            // mnuAlterFromRight
            // 
            this.mnuAlterFromRight.Index = 2;
            this.mnuAlterFromRight.Text = "Alter script from &right...";
            this.mnuAlterFromRight.Click += new EventHandler(this.MnuAlterFromRight_Click);
            // 
            // mnuTools
            // 
            this.mnuTools.Index = 2;
            this.mnuTools.MenuItems.AddRange(new MenuItem[] { this.mnuOptions });
            this.mnuTools.Text = "&Tools";
            // 
            // mnuOptions
            // 
            this.mnuOptions.Index = 0;
            this.mnuOptions.Text = "&Options...";
            this.mnuOptions.Click += new EventHandler(this.MnuOptions_Click);
            // 
            // toolBar
            // 
            this.toolBar.Appearance = ToolBarAppearance.Flat;
            this.toolBar.Buttons.AddRange(new ToolBarButton[] { this.tbbConnectLeft, this.tbbConnectRight, this.tbbLoadLeft, this.tbbLoadRight, this.tbbCompare });
            this.toolBar.ButtonSize = new Size(90, 22);
            this.toolBar.DropDownArrows = true;
            this.toolBar.Name = "toolBar";
            this.toolBar.ShowToolTips = true;
            this.toolBar.TabIndex = 0;
            this.toolBar.TextAlign = ToolBarTextAlign.Right;
            this.toolBar.ButtonClick += new ToolBarButtonClickEventHandler(this.ToolBar_ButtonClick);
            // 
            // tbbConnectLeft
            // 
            this.tbbConnectLeft.Tag = this.mnuConnectLeft;
            this.tbbConnectLeft.Text = "Connect left";
            // 
            // tbbConnectRight
            // 
            this.tbbConnectRight.Tag = this.mnuConnectRight;
            this.tbbConnectRight.Text = "Connect right";
            // 
            // tbbLoadLeft
            // 
            this.tbbLoadLeft.Tag = this.mnuLoadLeft;
            this.tbbLoadLeft.Text = "Load left";
            // 
            // tbbLoadRight
            // 
            this.tbbLoadRight.Tag = this.mnuLoadRight;
            this.tbbLoadRight.Text = "Load right";
            // 
            // tbbCompare
            // 
            this.tbbCompare.Tag = this.mnuCompareDatabases;
            this.tbbCompare.Text = "Compare";
            // 
            // statusBar
            // 
            this.statusBar.Location = new Point(0, 577);
            this.statusBar.Name = "statusBar";
            this.statusBar.Size = new Size(792, 22);
            this.statusBar.TabIndex = 4;
            // 
            // tvDatabases
            // 
            this.tvDatabases.Dock = DockStyle.Left;
            this.tvDatabases.HideSelection = false;
            this.tvDatabases.Location = new Point(0, 28);
            this.tvDatabases.Name = "tvDatabases";
            this.tvDatabases.Size = new Size(240, 549);
            this.tvDatabases.TabIndex = 1;
            this.tvDatabases.AfterSelect += new TreeViewEventHandler(this.TvDatabases_AfterSelect);
            // 
            // splitterTree
            // 
            this.splitterTree.Location = new Point(240, 28);
            this.splitterTree.Name = "splitterTree";
            this.splitterTree.Size = new Size(3, 549);
            this.splitterTree.TabIndex = 2;
            this.splitterTree.TabStop = false;
            // 
            // panelView
            // 
            this.panelView.Dock = DockStyle.Fill;
            this.panelView.Location = new Point(243, 28);
            this.panelView.Name = "panelView";
            this.panelView.Size = new Size(549, 549);
            this.panelView.TabIndex = 3;
            // 
            // FrmMain
            // 
            this.AutoScaleBaseSize = new Size(5, 13);
            this.ClientSize = new Size(792, 599);
            this.Controls.Add(this.panelView);
            this.Controls.Add(this.splitterTree);
            this.Controls.Add(this.tvDatabases);
            this.Controls.Add(this.toolBar);
            this.Controls.Add(this.statusBar);
            this.Menu = this.mainMenu;
            this.MinimumSize = new Size(700, 500);
            this.Name = "FrmMain";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "DbDiff";
            this.Closing += new CancelEventHandler(this.FrmMain_Closing);
            this.Load += new EventHandler(this.FrmMain_Load);
            this.Shown += new EventHandler(this.FrmMain_Shown);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
