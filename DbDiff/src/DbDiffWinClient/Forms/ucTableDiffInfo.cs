/*
 * Shows how one table differs between a left and a right database. The constructor builds the
 * controls and then calls Init, which keeps the database pair and chooses the layout by debug
 * mode. In debug mode, Init fills the diff details grid from the diff data set and fills the four
 * structure grids. Outside debug mode, it removes those tabs and hides the diff details grid. In
 * both modes GetTableScript scripts the table from each database that lists it and passes the two
 * scripts to the diff viewer. Every lookup uses the inherited _schema and _name, and each filter
 * passes them through EscapeFilterValue.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DbDiff.Common;
using DbDiff.DatabaseObject;
using DbDiff.Dataset;
using DiffControl;

namespace DbDiff.DbDiffWinClient.Forms
{
	/// <summary>
	/// Shows one table's differences. The script tab is always shown; the field, index, foreign key
	/// and check constraint grids and the diff details grid appear only in debug mode.
	/// </summary>
	public class ucTableDiffInfo : ucItemInfoBase 
	{
		#region Private properties

		#region Controls

		/// <summary>
		/// Holds the field, index, foreign key, check constraint, dmo script and script pages; Init
		/// removes the pages that the current mode does not use.
		/// </summary>
		private System.Windows.Forms.TabControl tabControlTableInfo;
		private System.Windows.Forms.TabPage tabPageFields;
		private System.Windows.Forms.TabPage tabPageIndexes;
		private System.Windows.Forms.TabPage tabPageConstraints;
		private System.Windows.Forms.TabPage tabPageForeignKeys;
		private System.Windows.Forms.DataGrid dgTableInfo;
		private System.Windows.Forms.DataGrid dgIndexes;
		private System.Windows.Forms.DataGrid dgForeignKeys;
		private System.Windows.Forms.DataGrid dgConstraints;
		private System.Windows.Forms.Label label1;
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Splitter splitter1;
		/// <summary>
		/// Bound by PopulateDiffInfoGrid to the diff rows for this table; hidden together with
		/// splitter1 outside debug mode.
		/// </summary>
		private System.Windows.Forms.DataGrid dgDiffDetails;
        private DiffView dfvTableScriptsDmo;
        /// <summary>
        /// Receives the left and right create scripts from GetTableScript and shows them side by
        /// side.
        /// </summary>
        private DiffView dfvTableScripts;
        private TabPage tabPageScriptsDmo;
        private TabPage tabPageScript;
		#endregion

		/// <summary>
		/// Supplies the left and right databases and the diff data set; set in Init and read by
		/// PopulateDiffInfoGrid and GetTableScript.
		/// </summary>
		private Databases _databases;

		#endregion

        #region Constructors

        public ucTableDiffInfo(DataRow itemInfoRow, 
            Databases databases,
            bool windowButton
            ): base(itemInfoRow, windowButton) 
        {
            // Must run before Init, because Init removes tab pages and binds grids that are
            // created here.
            InitializeComponent();
            Init(itemInfoRow, databases,windowButton);
        }

		#endregion

		#region Dispose

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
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
            this.tabControlTableInfo.SelectedIndexChanged += new System.EventHandler(this.tabControlTableInfo_SelectedIndexChanged);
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
            // ucTableDiffInfo
            // 
            this.Controls.Add(this.dgDiffDetails);
            this.Controls.Add(this.splitter1);
            this.Name = "ucTableDiffInfo";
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

		#region Control events

		/// <summary>
		/// Selecting any cell highlights the whole row that holds it; the three handlers below do
		/// the same for their own grids.
		/// </summary>
		private void dgTableInfo_CurrentCellChanged(object sender, System.EventArgs e)
		{
			dgTableInfo.Select(dgTableInfo.CurrentRowIndex);
		}
		private void dgConstraints_CurrentCellChanged(object sender, System.EventArgs e)
		{
			dgConstraints.Select(dgConstraints.CurrentRowIndex);		
		}

		private void dgForeignKeys_CurrentCellChanged(object sender, System.EventArgs e)
		{
			dgForeignKeys.Select(dgForeignKeys.CurrentRowIndex);	
		}

		private void dgIndexes_CurrentCellChanged(object sender, System.EventArgs e)
		{
			dgIndexes.Select(dgIndexes.CurrentRowIndex);	
		}

		#endregion
		
		#region Private functions
		protected override void ShowForm()
		{
			//Not used			
		}

		/// <summary>
		/// Doubles single quotes so a name stays one literal inside a DataView or Select filter,
		/// e.g. ab'c becomes ab''c. Null passes through, and string concatenation turns it into an
		/// empty literal.
		/// </summary>
		private static string EscapeFilterValue(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}
        #endregion


		#region Public functions

		/// <summary>
		/// Does the work after InitializeComponent: the chosen mode decides which tabs stay, and
		/// GetTableScript runs last in both modes.
		/// </summary>
		public void Init(DataRow itemInfoRow, Databases databases, bool windowButton )
		{
			base.Init(itemInfoRow, windowButton);

			// Assigned after base.Init, so this value replaces whatever the base set.
			_isButtons = false;
			_databases = databases;

			// Only the tab control fills its panel here. In debug mode panelMain stays docked at
			// the top, so the splitter and the diff details grid share the space below it.
			tabControlTableInfo.Dock = DockStyle.Fill;
			if (Config.Instance.DebugMode)
			{
				PopulateDiffInfoGrid();
                // All four grids are filled from the left database only.
                ucTableInfo.Populate(_databases.DatabaseLeft, _schema, _name, dgTableInfo, dbObjectsTable.TableFields.ToString(), this, DataGridHelper.FirstColum.Second);
                ucTableInfo.Populate(_databases.DatabaseLeft, _schema, _name, dgConstraints, dbObjectsTable.TableConstraints.ToString(), this, DataGridHelper.FirstColum.Second);
                ucTableInfo.Populate(_databases.DatabaseLeft, _schema, _name, dgIndexes, dbObjectsTable.TableIndexes.ToString(), this, DataGridHelper.FirstColum.Second);
                ucTableInfo.Populate(_databases.DatabaseLeft, _schema, _name, dgForeignKeys, dbObjectsTable.TableForeignKeys.ToString(), this, DataGridHelper.FirstColum.Second);
			}
			else
			{
				// Outside debug mode the diff details grid and splitter are hidden, and the main
				// panel takes the whole control.
				dgDiffDetails.Visible = false;
				splitter1.Visible = false;
				panelMain.Dock = DockStyle.Fill;
				tabControlTableInfo.TabPages.Remove(tabPageFields);
				tabControlTableInfo.TabPages.Remove(tabPageIndexes);
				tabControlTableInfo.TabPages.Remove(tabPageForeignKeys);
				tabControlTableInfo.TabPages.Remove(tabPageConstraints);
			}
			// The dmo script tab is removed in both modes and is never filled.
			tabControlTableInfo.TabPages.Remove(tabPageScriptsDmo);
            GetTableScript();
		}

		/// <summary>
		/// Binds dgDiffDetails to a filtered, read-only view of the diff rows for this schema and
		/// table, and shows a wait cursor while it works.
		/// </summary>
		private void PopulateDiffInfoGrid()
		{
			this.Cursor = Cursors.WaitCursor;

			try 
			{
				// Unbound first, so the grid stays empty when there is no diff or no matching
				// table.
				dgDiffDetails.DataSource = null;
				if (_databases.Diff != null)
				{
					// The diff data set's second table, at index 1, holds the per-object diff
					// rows. They are filtered below to this schema and name.
					DataTable table = _databases.Diff.Tables[1];
					if (table != null)
					{
						DataView view = new DataView(table, 
							"SchemaName='" +  EscapeFilterValue(_schema) + "' AND Name = '" + EscapeFilterValue(_name) + "'",
							"Name", 
							DataViewRowState.CurrentRows);

						// The view is read-only, so the grid cannot edit the diff results.
						view.AllowEdit = false;
						view.AllowDelete = false;
						view.AllowNew = false;

						// The property descriptors of the bound table, which
						// DataGridHelper.TableStyle uses to build the column styles.
						PropertyDescriptorCollection col = this.BindingContext[view.Table].GetItemProperties();
			
						// Table styles are keyed by table name. Adding the style only once keeps
						// repeated calls from adding a duplicate.
						if (!dgDiffDetails.TableStyles.Contains(view.Table.TableName))
						{
							dgDiffDetails.TableStyles.Add(DataGridHelper.TableStyle(view.Table, col, dgDiffDetails, DataGridHelper.FirstColum.Second));
						}

						dgDiffDetails.DataSource = view;
					}
				}
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				// Runs even when an exception propagates, so the wait cursor is never left on.
				this.Cursor = Cursors.Default;
			}
		}
		
		/// <summary>
        /// Create table script
		/// </summary>
		private void GetTableScript()
		{
			// Fetches the create script for this table from each database and loads both into
			// dfvTableScripts.
			this.Cursor = Cursors.WaitCursor;
			try 
			{
				// Both sides start empty and are replaced only when the lookup below finds the
				// table in that database.
				string scriptsLeft = string.Empty;
				string scriptsRight = string.Empty;
                // A side is scripted only if its database's TableInfo lists this schema and table.
                // A side without the table keeps an empty string, so its whole script shows on one
                // side only.
                DataTable table = ((DbObjectsDs)_databases.DatabaseLeft.DatabaseObjects.DbObj.dtObjects).Tables[dbObjectsTable.TableInfo.ToString()];
                if (table.Select("SchemaName='" + EscapeFilterValue(_schema) + "' AND tablename='" + EscapeFilterValue(_name) + "'").Length > 0)
				{
					scriptsLeft = _databases.DatabaseLeft.DatabaseObjects.SqlScripting.ScriptTable(_schema, _name);
				}

                // Repeats the same lookup and scripting for the right database, with the same
                // escaped filter.
                table = ((DbObjectsDs)_databases.DatabaseRight.DatabaseObjects.DbObj.dtObjects).Tables[dbObjectsTable.TableInfo.ToString()];
                if (table.Select("SchemaName='" + EscapeFilterValue(_schema) + "' AND tablename='" + EscapeFilterValue(_name) + "'").Length > 0)
				{
					scriptsRight = _databases.DatabaseRight.DatabaseObjects.SqlScripting.ScriptTable(_schema, _name);
				}

				// Left script first, right second, matching the database order.
				dfvTableScripts.Init(scriptsLeft, scriptsRight);
			}
			catch(Exception )
			{
				throw;
			}	
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}
		

        private void tabControlTableInfo_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

		#endregion
        
    }
}
