/*
 * Shows one table's details read-only, with four grids for its columns, check constraints, indexes
 * and foreign keys, and a viewer for its creation script. The constructor builds the controls and
 * then calls Init. Init runs the base Init first, because the _schema and _name it reads are used
 * afterwards. It then fills each grid through the static Populate and finally loads the script.
 * Populate narrows one of the database's raw tables to this table's rows with a filtered, sorted,
 * read-only DataView. ShowForm opens a second instance of the view in a modal dialog, and the
 * CurrentCellChanged handlers keep the whole current row highlighted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DbDiff.Common.Helper;
using DbDiff.Common.Model;
using DbDiff.WinClient.Forms;
using DbDiff.WinClient.Helper;

namespace DbDiff.WinClient.Forms.DbItems
{
    /// <summary>
    /// Read-only detail view of one table: columns, indexes, foreign keys, check constraints and
    /// creation script.
    /// </summary>
    public class UcTableInfo : UcItemInfoBase
    {
        /// <summary>
        /// Source for all four grids and the script. It is kept after Init so ShowForm can build
        /// the dialog copy from the same database.
        /// </summary>
        private DatabaseInfo database;

        /// <summary>
        /// InitializeComponent has to run before Init, because Init fills grids and a script viewer
        /// that only exist once the designer code has created them.
        /// </summary>
        public UcTableInfo(DataRow itemInfoRow, DatabaseInfo database, bool windowButton) : base(itemInfoRow, windowButton)
        {
            InitializeComponent();
            Init(itemInfoRow, database, windowButton);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            base.Dispose(disposing);
        }

        protected override void ShowForm()
        {
            // The dialog gets its own instance without the window button, so it cannot open yet
            // another dialog.
            UcTableInfo view = new UcTableInfo(_itemInfoRow, database, false);
            // Disposing the form disposes the view it holds.
            using (frmItemInfoForm form = new frmItemInfoForm(view))
            {
                // ShowDialog blocks until the user closes the dialog, so the using block disposes
                // the form only after that.
                form.ShowDialog();
            }
        }

        /// <summary>
        /// The cursor is reset in the finally block even if a Populate call throws. GetTableScript
        /// runs outside that try and handles the cursor itself.
        /// </summary>
        public void Init(DataRow itemInfoRow, DatabaseInfo database, bool windowButton)
        {
            Init(itemInfoRow, windowButton);

            // Set after the base Init so that this view never shows its edit buttons.
            _isButtons = false;
            this.database = database;

            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Each call reads a different raw table chosen by the DatabaseObjectTypes value.
                // Each grid is filtered separately to the same schema and table name.
                Populate(database, _schema, _name, dgTableInfo, DatabaseObjectTypes.Fields, this,
                DataGridHelper.FirstColum.Second);

                Populate(database, _schema, _name, dgConstraints, DatabaseObjectTypes.Check, this,
                    DataGridHelper.FirstColum.Second);

                Populate(database, _schema, _name, dgIndexes, DatabaseObjectTypes.Index, this,
                    DataGridHelper.FirstColum.Second);

                Populate(database, _schema, _name, dgForeignKeys, DatabaseObjectTypes.Foreign, this,
                    DataGridHelper.FirstColum.Second);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

            GetTableScript();
        }

        /// <summary>
        /// The method is static and takes the owning control as ucThis only to reach its
        /// BindingContext. Any UcItemInfoBase can therefore reuse it for its own grids.
        /// </summary>
        public static void Populate(DatabaseInfo database, string schema, string name, DataGrid grid, DatabaseObjectTypes databaseObjectTypes, UcItemInfoBase ucThis, DataGridHelper.FirstColum firstColumn)
        {
            // Clearing the source first means a null database leaves the grid empty instead of
            // showing the previous table's rows.
            grid.DataSource = null;
            if (database == null)
            {
                return;
            }

            // The first two columns, SchemaName and TableName, are hidden from the grid; the
            // filter below still uses them.
            database.GetRawDatatable(databaseObjectTypes).Columns[0].ColumnMapping = MappingType.Hidden;
            database.GetRawDatatable(databaseObjectTypes).Columns[1].ColumnMapping = MappingType.Hidden;

            // For example, a table with columns Id, Name and Created shows them in ColId order,
            // while indexes named PK_X and IX_A appear as IX_A then PK_X.
            string sort = "Name";
            // Columns keep their declared order by ColId; every other object type is sorted
            // alphabetically by Name.
            if (databaseObjectTypes == DatabaseObjectTypes.Fields)
            {
                sort = "ColId";
            }

            // Single quotes are doubled so a name like O'Brien gives 'O''Brien' and cannot break
            // the RowFilter expression; a null schema or name becomes an empty string and matches
            // no rows.
            DataView dv = new DataView(database.GetRawDatatable(databaseObjectTypes),
                                       String.Format("SchemaName='{0}' AND TableName = '{1}'",
                                                     (schema ?? String.Empty).Replace("'", "''"),
                                                     (name ?? String.Empty).Replace("'", "''")),
                                       sort,
                                       DataViewRowState.CurrentRows)
                              {
                                  AllowEdit = false,
                                  AllowDelete = false,
                                  AllowNew = false
                              };


            // The property descriptors come from the unfiltered source table, not the view, so the
            // column styles built from them cover every column, including the hidden ones.
            PropertyDescriptorCollection properties =
                ucThis.BindingContext[dv.Table].GetItemProperties();

            // Table styles are keyed by the source table's name, so repeated calls on the same
            // grid add the style once and reuse it afterwards.
            if (!grid.TableStyles.Contains(dv.Table.TableName))
            {
                grid.TableStyles.Add(DataGridHelper.TableStyle(dv.Table, properties, grid, firstColumn));
            }

            // The DataSource is set last, so the grid binds to a view whose filter, sort and
            // read-only flags are already in place.
            grid.DataSource = dv;
        }

        /// <summary>
        /// The script is produced by the database's SqlScripting for the _schema and _name that the
        /// base Init supplied.
        /// </summary>
        private void GetTableScript()
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // The dmo script page is always removed, so only the generated script page is
                // shown.
                tabControlTableInfo.TabPages.Remove(tabPageScriptsDmo);
                // The viewer must be made writable before SetText and locked again afterwards, or
                // the text cannot be replaced.
                codeColorize2.ReadOnly(false);
                // SetText replaces the whole viewer content, so calling this again shows only the
                // latest script.
                codeColorize2.SetText(database.DatabaseObjects.SqlScripting.ScriptTable(_schema, _name));
                codeColorize2.ReadOnly(true);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// The four handlers are wired in InitializeComponent and behave the same way, each on its
        /// own grid.
        /// </summary>
        private void dgTableInfo_CurrentCellChanged(object sender, EventArgs e)
        {
            // Selecting the current row highlights the whole row whenever the user moves to
            // another cell.
            dgTableInfo.Select(dgTableInfo.CurrentRowIndex);
        }

        private void dgConstraints_CurrentCellChanged(object sender, EventArgs e)
        {
            dgConstraints.Select(dgConstraints.CurrentRowIndex);
        }

        private void dgForeignKeys_CurrentCellChanged(object sender, EventArgs e)
        {
            dgForeignKeys.Select(dgForeignKeys.CurrentRowIndex);
        }

        private void dgIndexes_CurrentCellChanged(object sender, EventArgs e)
        {
            dgIndexes.Select(dgIndexes.CurrentRowIndex);
        }

        #region Windows Form Designer generated code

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
            this.codeColorize1 = new DbDiff.WinClient.Forms.DbItems.UcCodeColorize();
            this.tabPageScript = new System.Windows.Forms.TabPage();
            this.codeColorize2 = new DbDiff.WinClient.Forms.DbItems.UcCodeColorize();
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
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.tabControlTableInfo);
            this.panelMain.Name = "panelMain";
            this.panelMain.Controls.SetChildIndex(this.tabControlTableInfo, 0);
            // 
            // panelButton
            // 
            this.panelButton.Name = "panelButton";
            // 
            // btnOk
            // 
            this.btnOk.Name = "btnOk";
            // 
            // btnCancel
            // 
            this.btnCancel.Name = "btnCancel";
            // 
            // btnModify
            // 
            this.btnModify.Name = "btnModify";
            // 
            // btnDelete
            // 
            this.btnDelete.Name = "btnDelete";
            // 
            // btnNew
            // 
            this.btnNew.Name = "btnNew";
            // 
            // btnClose
            // 
            this.btnClose.Name = "btnClose";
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
            this.tabControlTableInfo.Location = new System.Drawing.Point(8, 8);
            this.tabControlTableInfo.Name = "tabControlTableInfo";
            this.tabControlTableInfo.SelectedIndex = 0;
            this.tabControlTableInfo.Size = new System.Drawing.Size(472, 272);
            this.tabControlTableInfo.TabIndex = 10;
            // 
            // tabPageFields
            // 
            this.tabPageFields.Controls.Add(this.dgTableInfo);
            this.tabPageFields.Location = new System.Drawing.Point(4, 22);
            this.tabPageFields.Name = "tabPageFields";
            this.tabPageFields.Size = new System.Drawing.Size(464, 246);
            this.tabPageFields.TabIndex = 0;
            this.tabPageFields.Text = "Fields";
            // 
            // dgTableInfo
            // 
            this.dgTableInfo.BackgroundColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.dgTableInfo.CaptionVisible = false;
            this.dgTableInfo.DataMember = "";
            this.dgTableInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgTableInfo.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgTableInfo.Location = new System.Drawing.Point(0, 0);
            this.dgTableInfo.Name = "dgTableInfo";
            this.dgTableInfo.Size = new System.Drawing.Size(464, 246);
            this.dgTableInfo.TabIndex = 0;
            this.dgTableInfo.CurrentCellChanged += new System.EventHandler(this.dgTableInfo_CurrentCellChanged);
            // 
            // tabPageIndexes
            // 
            this.tabPageIndexes.Controls.Add(this.dgIndexes);
            this.tabPageIndexes.Location = new System.Drawing.Point(4, 22);
            this.tabPageIndexes.Name = "tabPageIndexes";
            this.tabPageIndexes.Size = new System.Drawing.Size(464, 246);
            this.tabPageIndexes.TabIndex = 1;
            this.tabPageIndexes.Text = "Indexes";
            // 
            // dgIndexes
            // 
            this.dgIndexes.BackgroundColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.dgIndexes.CaptionVisible = false;
            this.dgIndexes.DataMember = "";
            this.dgIndexes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgIndexes.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgIndexes.Location = new System.Drawing.Point(0, 0);
            this.dgIndexes.Name = "dgIndexes";
            this.dgIndexes.Size = new System.Drawing.Size(464, 246);
            this.dgIndexes.TabIndex = 1;
            this.dgIndexes.CurrentCellChanged += new System.EventHandler(this.dgIndexes_CurrentCellChanged);
            // 
            // tabPageForeignKeys
            // 
            this.tabPageForeignKeys.Controls.Add(this.dgForeignKeys);
            this.tabPageForeignKeys.Location = new System.Drawing.Point(4, 22);
            this.tabPageForeignKeys.Name = "tabPageForeignKeys";
            this.tabPageForeignKeys.Size = new System.Drawing.Size(464, 246);
            this.tabPageForeignKeys.TabIndex = 3;
            this.tabPageForeignKeys.Text = "Foreign keys";
            // 
            // dgForeignKeys
            // 
            this.dgForeignKeys.BackgroundColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.dgForeignKeys.CaptionVisible = false;
            this.dgForeignKeys.DataMember = "";
            this.dgForeignKeys.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgForeignKeys.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgForeignKeys.Location = new System.Drawing.Point(0, 0);
            this.dgForeignKeys.Name = "dgForeignKeys";
            this.dgForeignKeys.Size = new System.Drawing.Size(464, 246);
            this.dgForeignKeys.TabIndex = 2;
            this.dgForeignKeys.CurrentCellChanged += new System.EventHandler(this.dgForeignKeys_CurrentCellChanged);
            // 
            // tabPageConstraints
            // 
            this.tabPageConstraints.Controls.Add(this.dgConstraints);
            this.tabPageConstraints.Location = new System.Drawing.Point(4, 22);
            this.tabPageConstraints.Name = "tabPageConstraints";
            this.tabPageConstraints.Size = new System.Drawing.Size(464, 246);
            this.tabPageConstraints.TabIndex = 2;
            this.tabPageConstraints.Text = "Check constraints";
            // 
            // dgConstraints
            // 
            this.dgConstraints.BackgroundColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.dgConstraints.CaptionVisible = false;
            this.dgConstraints.DataMember = "";
            this.dgConstraints.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgConstraints.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgConstraints.Location = new System.Drawing.Point(0, 0);
            this.dgConstraints.Name = "dgConstraints";
            this.dgConstraints.Size = new System.Drawing.Size(464, 246);
            this.dgConstraints.TabIndex = 2;
            this.dgConstraints.CurrentCellChanged += new System.EventHandler(this.dgConstraints_CurrentCellChanged);
            // 
            // tabPageScriptsDmo
            // 
            this.tabPageScriptsDmo.Controls.Add(this.codeColorize1);
            this.tabPageScriptsDmo.Location = new System.Drawing.Point(4, 22);
            this.tabPageScriptsDmo.Name = "tabPageScriptsDmo";
            this.tabPageScriptsDmo.Size = new System.Drawing.Size(464, 246);
            this.tabPageScriptsDmo.TabIndex = 4;
            this.tabPageScriptsDmo.Text = "Scripts(dmo)";
            // 
            // codeColorize1
            // 
            this.codeColorize1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.codeColorize1.Location = new System.Drawing.Point(0, 0);
            this.codeColorize1.Name = "ucCodeColorize1";
            this.codeColorize1.Size = new System.Drawing.Size(464, 246);
            this.codeColorize1.TabIndex = 4;
            // 
            // tabPageScript
            // 
            this.tabPageScript.Controls.Add(this.codeColorize2);
            this.tabPageScript.Location = new System.Drawing.Point(4, 22);
            this.tabPageScript.Name = "tabPageScript";
            this.tabPageScript.Size = new System.Drawing.Size(464, 246);
            this.tabPageScript.TabIndex = 5;
            this.tabPageScript.Text = "Script";
            // 
            // codeColorize2
            // 
            this.codeColorize2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.codeColorize2.Location = new System.Drawing.Point(0, 0);
            this.codeColorize2.Name = "ucCodeColorize2";
            this.codeColorize2.Size = new System.Drawing.Size(464, 246);
            this.codeColorize2.TabIndex = 5;
            // 
            // UcTableInfo
            // 
            this.Name = "ucTableInfo";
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
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Designer-created controls. The tab page order here follows the Controls.Add order in
        /// InitializeComponent, not the order of these declarations.
        /// </summary>
        private System.Windows.Forms.TabControl tabControlTableInfo;
        private System.Windows.Forms.TabPage tabPageFields;
        private System.Windows.Forms.DataGrid dgTableInfo;
        private System.Windows.Forms.TabPage tabPageIndexes;
        private System.Windows.Forms.DataGrid dgIndexes;
        private System.Windows.Forms.TabPage tabPageConstraints;
        private System.Windows.Forms.DataGrid dgConstraints;
        private System.Windows.Forms.TabPage tabPageForeignKeys;
        private System.Windows.Forms.DataGrid dgForeignKeys;
        /// <summary>
        /// This page and codeColorize1 are created by the designer but are taken out of the tab
        /// control by GetTableScript before the view is shown.
        /// </summary>
        private System.Windows.Forms.TabPage tabPageScriptsDmo;
        private System.Windows.Forms.TabPage tabPageScript;
        private UcCodeColorize codeColorize1;
        private UcCodeColorize codeColorize2;
    }
}
