/*
 * Shows how one table differs between a left and a right database, as a user control built on
 * UcItemInfoBase. The constructor lays out the controls, then Init fills them using the schema and
 * name held by the base class. In debug mode Init fills a diff-detail grid and four tabbed grids
 * (fields, check constraints, indexes, foreign keys) from the left database. Otherwise it hides
 * the detail grid and splitter and removes five tab pages, leaving only the Script tab. Both paths
 * end in GetTableScript, which scripts the table from each side where it exists and hands both
 * texts to a diff view.
 */
namespace DbDiff.WinClient.Forms.DbItems
{
    using DbDiff.Common.Helper;
    using DbDiff.Common.Model;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Summary description for UcTableDiffInfo.
    /// </summary>
    public class UcTableDiffInfo : UcItemInfoBase
    {           
        private DataGrid dgConstraints;
        private DataGrid dgDiffDetails;
        private DataGrid dgForeignKeys;
        private DataGrid dgIndexes;
        private DataGrid dgTableInfo;
        /// <summary>
        /// Holds both databases and their diff data; set by Init and read by PopulateDiffInfoGrid
        /// and GetTableScript, so neither works before Init has run.
        /// </summary>
        private Databases _databases;
        /// <summary>
        /// Receives the left and right create scripts in GetTableScript; an empty side means the
        /// table was not found in that database.
        /// </summary>
        private DiffControl.DiffView dfvTableScripts;
        private DiffControl.DiffView dfvTableScriptsDmo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private Splitter splitter1;
        private TabControl tabControlTableInfo;
        private TabPage tabPageConstraints;
        private TabPage tabPageFields;
        private TabPage tabPageForeignKeys;
        private TabPage tabPageIndexes;
        private TabPage tabPageScript;
        private System.Windows.Forms.TabPage tabPageScriptsDmo;

        /// <summary>
        /// Initializes a new instance of the <see cref="UcTableDiffInfo"/> class.
        /// </summary>
        /// <param name="itemInfoRow">The item info row.</param>
        /// <param name="databases">The databases.</param>
        /// <param name="windowButton">if set to <c>true</c> [window button].</param>
        public UcTableDiffInfo(DataRow itemInfoRow, Databases databases, bool windowButton)
            : base(itemInfoRow, windowButton)
        {
            // Must run before Init, because Init docks, hides, removes and fills controls that
            // only exist after the layout is built.
            InitializeComponent();
            Init(itemInfoRow, databases, windowButton);
        }

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">if set to <c>true</c> [disposing].</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControlTableInfo = new System.Windows.Forms.TabControl();
            this.tabPageFields = new System.Windows.Forms.TabPage();
            this.dgTableInfo = new System.Windows.Forms.DataGrid();
            this.tabPageIndexes = new System.Windows.Forms.TabPage();
            this.dgIndexes = new System.Windows.Forms.DataGrid();
            this.tabPageForeignKeys = new System.Windows.Forms.TabPage();
            this.dgForeignKeys = new System.Windows.Forms.DataGrid();
            this.tabPageConstraints = new System.Windows.Forms.TabPage();
            this.dgConstraints = new System.Windows.Forms.DataGrid();
            this.tabPageScriptsDmo = new System.Windows.Forms.TabPage();
            this.dfvTableScriptsDmo = new DiffControl.DiffView();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPageScript = new System.Windows.Forms.TabPage();
            this.dfvTableScripts = new DiffControl.DiffView();
            this.label2 = new System.Windows.Forms.Label();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.dgDiffDetails = new System.Windows.Forms.DataGrid();
            this.panelMain.SuspendLayout();
            this.panelButton.SuspendLayout();
            this.tabControlTableInfo.SuspendLayout();
            this.tabPageFields.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgTableInfo)).BeginInit();
            this.tabPageIndexes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgIndexes)).BeginInit();
            this.tabPageForeignKeys.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgForeignKeys)).BeginInit();
            this.tabPageConstraints.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgConstraints)).BeginInit();
            this.tabPageScriptsDmo.SuspendLayout();
            this.tabPageScript.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgDiffDetails)).BeginInit();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.tabControlTableInfo);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelMain.Size = new System.Drawing.Size(744, 264);
            this.panelMain.Controls.SetChildIndex(this.tabControlTableInfo, 0);
            // 
            // panelButton
            // 
            this.panelButton.Location = new System.Drawing.Point(0, 488);
            this.panelButton.Size = new System.Drawing.Size(744, 40);
            // 
            // tabControlTableInfo
            // 
            this.tabControlTableInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlTableInfo.Controls.Add(this.tabPageFields);
            this.tabControlTableInfo.Controls.Add(this.tabPageIndexes);
            this.tabControlTableInfo.Controls.Add(this.tabPageForeignKeys);
            this.tabControlTableInfo.Controls.Add(this.tabPageConstraints);
            this.tabControlTableInfo.Controls.Add(this.tabPageScriptsDmo);
            this.tabControlTableInfo.Controls.Add(this.tabPageScript);
            this.tabControlTableInfo.Location = new System.Drawing.Point(8, 56);
            this.tabControlTableInfo.Name = "tabControlTableInfo";
            this.tabControlTableInfo.SelectedIndex = 0;
            this.tabControlTableInfo.Size = new System.Drawing.Size(728, 200);
            this.tabControlTableInfo.TabIndex = 10;
            // 
            // tabPageFields
            // 
            this.tabPageFields.Controls.Add(this.dgTableInfo);
            this.tabPageFields.Location = new System.Drawing.Point(4, 22);
            this.tabPageFields.Name = "tabPageFields";
            this.tabPageFields.Size = new System.Drawing.Size(720, 174);
            this.tabPageFields.TabIndex = 0;
            this.tabPageFields.Text = "Fields";
            // 
            // dgTableInfo
            // 
            this.dgTableInfo.CaptionVisible = false;
            this.dgTableInfo.DataMember = "";
            this.dgTableInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgTableInfo.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgTableInfo.Location = new System.Drawing.Point(0, 0);
            this.dgTableInfo.Name = "dgTableInfo";
            this.dgTableInfo.Size = new System.Drawing.Size(720, 174);
            this.dgTableInfo.TabIndex = 0;
            this.dgTableInfo.CurrentCellChanged += new System.EventHandler(this.dgTableInfo_CurrentCellChanged);
            // 
            // tabPageIndexes
            // 
            this.tabPageIndexes.Controls.Add(this.dgIndexes);
            this.tabPageIndexes.Location = new System.Drawing.Point(4, 22);
            this.tabPageIndexes.Name = "tabPageIndexes";
            this.tabPageIndexes.Size = new System.Drawing.Size(720, 174);
            this.tabPageIndexes.TabIndex = 1;
            this.tabPageIndexes.Text = "Indexes";
            // 
            // dgIndexes
            // 
            this.dgIndexes.CaptionVisible = false;
            this.dgIndexes.DataMember = "";
            this.dgIndexes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgIndexes.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgIndexes.Location = new System.Drawing.Point(0, 0);
            this.dgIndexes.Name = "dgIndexes";
            this.dgIndexes.Size = new System.Drawing.Size(720, 174);
            this.dgIndexes.TabIndex = 1;
            this.dgIndexes.CurrentCellChanged += new System.EventHandler(this.dgIndexes_CurrentCellChanged);
            // 
            // tabPageForeignKeys
            // 
            this.tabPageForeignKeys.Controls.Add(this.dgForeignKeys);
            this.tabPageForeignKeys.Location = new System.Drawing.Point(4, 22);
            this.tabPageForeignKeys.Name = "tabPageForeignKeys";
            this.tabPageForeignKeys.Size = new System.Drawing.Size(720, 174);
            this.tabPageForeignKeys.TabIndex = 3;
            this.tabPageForeignKeys.Text = "Foreign keys";
            // 
            // dgForeignKeys
            // 
            this.dgForeignKeys.CaptionVisible = false;
            this.dgForeignKeys.DataMember = "";
            this.dgForeignKeys.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgForeignKeys.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgForeignKeys.Location = new System.Drawing.Point(0, 0);
            this.dgForeignKeys.Name = "dgForeignKeys";
            this.dgForeignKeys.Size = new System.Drawing.Size(720, 174);
            this.dgForeignKeys.TabIndex = 2;
            this.dgForeignKeys.CurrentCellChanged += new System.EventHandler(this.dgForeignKeys_CurrentCellChanged);
            // 
            // tabPageConstraints
            // 
            this.tabPageConstraints.Controls.Add(this.dgConstraints);
            this.tabPageConstraints.Location = new System.Drawing.Point(4, 22);
            this.tabPageConstraints.Name = "tabPageConstraints";
            this.tabPageConstraints.Size = new System.Drawing.Size(720, 174);
            this.tabPageConstraints.TabIndex = 2;
            this.tabPageConstraints.Text = "Check constraints";
            // 
            // dgConstraints
            // 
            this.dgConstraints.CaptionVisible = false;
            this.dgConstraints.DataMember = "";
            this.dgConstraints.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgConstraints.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgConstraints.Location = new System.Drawing.Point(0, 0);
            this.dgConstraints.Name = "dgConstraints";
            this.dgConstraints.Size = new System.Drawing.Size(720, 174);
            this.dgConstraints.TabIndex = 2;
            this.dgConstraints.CurrentCellChanged += new System.EventHandler(this.dgConstraints_CurrentCellChanged);
            // 
            // tabPageScriptsDmo
            // 
            this.tabPageScriptsDmo.Controls.Add(this.dfvTableScriptsDmo);
            this.tabPageScriptsDmo.Controls.Add(this.label1);
            this.tabPageScriptsDmo.Location = new System.Drawing.Point(4, 22);
            this.tabPageScriptsDmo.Name = "tabPageScriptsDmo";
            this.tabPageScriptsDmo.Size = new System.Drawing.Size(720, 174);
            this.tabPageScriptsDmo.TabIndex = 4;
            this.tabPageScriptsDmo.Text = "Scripts (dmo)";
            // 
            // dfvTableScriptsDmo
            // 
            this.dfvTableScriptsDmo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dfvTableScriptsDmo.Location = new System.Drawing.Point(8, 24);
            this.dfvTableScriptsDmo.Name = "dfvTableScriptsDmo";
            this.dfvTableScriptsDmo.Size = new System.Drawing.Size(704, 152);
            this.dfvTableScriptsDmo.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(0, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(192, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "Create table script (dmo)";
            // 
            // tabPageScript
            // 
            this.tabPageScript.Controls.Add(this.dfvTableScripts);
            this.tabPageScript.Controls.Add(this.label2);
            this.tabPageScript.Location = new System.Drawing.Point(4, 22);
            this.tabPageScript.Name = "tabPageScript";
            this.tabPageScript.Size = new System.Drawing.Size(720, 174);
            this.tabPageScript.TabIndex = 5;
            this.tabPageScript.Text = "Script";
            // 
            // dfvTableScripts
            // 
            this.dfvTableScripts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dfvTableScripts.Location = new System.Drawing.Point(8, 24);
            this.dfvTableScripts.Name = "dfvTableScripts";
            this.dfvTableScripts.Size = new System.Drawing.Size(704, 152);
            this.dfvTableScripts.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(0, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(192, 16);
            this.label2.TabIndex = 3;
            this.label2.Text = "Create table script";
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter1.Location = new System.Drawing.Point(0, 264);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(744, 3);
            this.splitter1.TabIndex = 2;
            this.splitter1.TabStop = false;
            // 
            // dgDiffDetails
            // 
            this.dgDiffDetails.CaptionVisible = false;
            this.dgDiffDetails.DataMember = "";
            this.dgDiffDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgDiffDetails.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgDiffDetails.Location = new System.Drawing.Point(0, 267);
            this.dgDiffDetails.Name = "dgDiffDetails";
            this.dgDiffDetails.Size = new System.Drawing.Size(744, 261);
            this.dgDiffDetails.TabIndex = 3;
            // 
            // UcTableDiffInfo
            // 
            this.Controls.Add(this.dgDiffDetails);
            this.Controls.Add(this.splitter1);
            this.Name = "UcTableDiffInfo";
            this.Size = new System.Drawing.Size(744, 528);
            this.Controls.SetChildIndex(this.panelMain, 0);
            this.Controls.SetChildIndex(this.splitter1, 0);
            this.Controls.SetChildIndex(this.panelButton, 0);
            this.Controls.SetChildIndex(this.dgDiffDetails, 0);
            this.panelMain.ResumeLayout(false);
            this.panelButton.ResumeLayout(false);
            this.tabControlTableInfo.ResumeLayout(false);
            this.tabPageFields.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgTableInfo)).EndInit();
            this.tabPageIndexes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgIndexes)).EndInit();
            this.tabPageForeignKeys.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgForeignKeys)).EndInit();
            this.tabPageConstraints.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgConstraints)).EndInit();
            this.tabPageScriptsDmo.ResumeLayout(false);
            this.tabPageScript.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgDiffDetails)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region button events

        /// <summary>
        /// Handles the CurrentCellChanged event of the dgTableInfo control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void dgTableInfo_CurrentCellChanged(object sender, EventArgs e)
        {
            // Selecting the current row makes the whole row highlight follow the cell cursor, so
            // the user sees which field is meant rather than a single cell.
            dgTableInfo.Select(dgTableInfo.CurrentRowIndex);
        } 

       /// <summary>
       /// Handles the CurrentCellChanged event of the dgConstraints control.
       /// </summary>
       /// <param name="sender">The source of the event.</param>
       /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void dgConstraints_CurrentCellChanged(object sender, EventArgs e)
        {
            // Same row-highlight behaviour as the fields grid, applied to check constraints.
            dgConstraints.Select(dgConstraints.CurrentRowIndex); 
        } 

        /// <summary>
        /// Handles the CurrentCellChanged event of the dgForeignKeys control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void dgForeignKeys_CurrentCellChanged(object sender, EventArgs e)
        {
            // Same row-highlight behaviour, applied to foreign keys.
            dgForeignKeys.Select(dgForeignKeys.CurrentRowIndex); 
        } 

        /// <summary>
        /// Handles the CurrentCellChanged event of the dgIndexes control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void dgIndexes_CurrentCellChanged(object sender, EventArgs e)
        {
            // Same row-highlight behaviour, applied to indexes.
            dgIndexes.Select(dgIndexes.CurrentRowIndex); 
        }

        #endregion

        /// <summary>
        /// Shows the form.
        /// </summary>
        protected override void ShowForm()
        {
        }

        /// <summary>
        /// Inits the specified item info row.
        /// </summary>
        /// <param name="itemInfoRow">The item info row.</param>
        /// <param name="databases">The databases.</param>
        /// <param name="windowButton">if set to <c>true</c> [window button].</param>
        public void Init(DataRow itemInfoRow, Databases databases, bool windowButton)
        {
            // The base Init takes the row and window flag; the _schema and _name read by every
            // later step belong to the base class.
            Init(itemInfoRow, windowButton);

            // Buttons are switched off whatever windowButton was passed, so the flag only reaches
            // the base class.
            _isButtons = false; //boten uitzetten
            _databases = databases;

            // Lets the tabs fill panelMain instead of keeping the fixed designer size and anchors.
            tabControlTableInfo.Dock = DockStyle.Fill;

            // The per-object grids and diff details are only filled in debug mode; otherwise only
            // the script comparison is shown.
            if (ConfigInstance.Config.DebugMode)
            {
                PopulateDiffInfoGrid();

                // Each grid is filled from the left database only, so an object present only on
                // the right side does not appear in these tabs.
                UcTableInfo.Populate(_databases.DatabaseLeft, _schema, _name, dgTableInfo,
                    DatabaseObjectTypes.Fields, this, DataGridHelper.FirstColum.Second);
                UcTableInfo.Populate(_databases.DatabaseLeft, _schema, _name, dgConstraints,
                    DatabaseObjectTypes.Check, this, DataGridHelper.FirstColum.Second);
                UcTableInfo.Populate(_databases.DatabaseLeft, _schema, _name, dgIndexes,
                    DatabaseObjectTypes.Index, this, DataGridHelper.FirstColum.Second);
                UcTableInfo.Populate(_databases.DatabaseLeft, _schema, _name, dgForeignKeys,
                    DatabaseObjectTypes.Foreign, this, DataGridHelper.FirstColum.Second);
            }
            else
            {
                // With the detail grid and splitter hidden, panelMain is docked to fill so the tab
                // control takes the whole control.
                dgDiffDetails.Visible = false;
                splitter1.Visible = false;
                panelMain.Dock = DockStyle.Fill;

                // Removing these pages leaves tabPageScript as the only tab.
                tabControlTableInfo.TabPages.Remove(tabPageFields);
                tabControlTableInfo.TabPages.Remove(tabPageIndexes);
                tabControlTableInfo.TabPages.Remove(tabPageForeignKeys);
                tabControlTableInfo.TabPages.Remove(tabPageConstraints);
                tabControlTableInfo.TabPages.Remove(tabPageScriptsDmo);
            }
            // Runs in both modes, after the branch, so the script tab is filled either way.
            GetTableScript();
        }

        /// <summary>
        /// Escapes a value for use inside a quoted filter expression.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>The escaped value.</returns>
        private static string EscapeFilterValue(string value)
        {
            // Doubles single quotes so a name cannot end the quoted filter literal, for example
            // O'Brien becomes O''Brien. A null input stays null, and string concatenation turns it
            // into an empty value in the filter.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Populates the diff info grid.
        /// </summary>
        private void PopulateDiffInfoGrid()
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                // The grid is cleared first, so it stays empty when no diff data exists instead of
                // showing a previous table.
                dgDiffDetails.DataSource = null;
                if (_databases.Diff != null)
                {
                    // For schema dbo and table Orders the filter is SchemaName='dbo' AND Name =
                    // 'Orders'. Only current rows of the second diff table are kept, sorted by
                    // Name.
                    DataView dataView = new DataView(_databases.Diff.Tables[1], "SchemaName='" + EscapeFilterValue(_schema) + "' AND Name = '" + EscapeFilterValue(_name) + "'", "Name",
                         DataViewRowState.CurrentRows);
                    // The view is read-only, so the grid cannot edit, delete or add diff rows.
                    dataView.AllowEdit = false;
                    dataView.AllowDelete = false;
                    dataView.AllowNew = false;

                    PropertyDescriptorCollection pdc = BindingContext[dataView.Table].GetItemProperties();
                    // The style is keyed by table name and added only once, so filling the grid
                    // again does not add a duplicate style.
                    if (!dgDiffDetails.TableStyles.Contains(dataView.Table.TableName))
                    {
                        dgDiffDetails.TableStyles.Add(DataGridHelper.TableStyle(dataView.Table, pdc, dgDiffDetails, DataGridHelper.FirstColum.Second));
                    }

                    dgDiffDetails.DataSource = dataView;
                }
            }
            finally
            {
                // The cursor is reset in finally, so it is restored even when filtering or binding
                // throws.
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Gets the table script.
        /// </summary>
        private void GetTableScript()
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                // Both sides start empty, so a table missing from one database shows as empty text
                // on that side of the diff.
                string left = string.Empty;
                string right = string.Empty;

                DataTable dt = _databases.DatabaseLeft.GetRawDatatable(DatabaseObjectTypes.Table);
                // The raw table list of each database is checked first, and the scripter is only
                // called when a matching schema and tablename row exists.
                if (dt.Select(string.Format("SchemaName='{0}' AND tablename='{1}'", EscapeFilterValue(_schema), EscapeFilterValue(_name))).Length > 0)
                {
                    left = _databases.DatabaseLeft.DatabaseObjects.SqlScripting.ScriptTable(_schema, _name);
                }
                dt = _databases.DatabaseRight.GetRawDatatable(DatabaseObjectTypes.Table);
                if (dt.Select(string.Format("SchemaName='{0}' AND tablename='{1}'", EscapeFilterValue(_schema), EscapeFilterValue(_name))).Length > 0)
                {
                    right = _databases.DatabaseRight.DatabaseObjects.SqlScripting.ScriptTable(_schema, _name);
                }
                // The diff view gets both scripts together, left first, so their order decides
                // which side each database appears on.
                dfvTableScripts.Init(left, right);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
    }
}
