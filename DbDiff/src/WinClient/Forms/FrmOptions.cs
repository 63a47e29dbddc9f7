/*
 * Shows an options dialog in which choosing a node in a tree shows one option panel. The dialog
 * moves values between the panels' controls and the shared configuration in ConfigInstance.Config.
 * On load, the tree is rebuilt with Tag keys and a Hashtable maps each key to a panel. The root
 * node is then selected and UpdateFormData fills the controls. Check boxes and text boxes bind to
 * compare options by their name with the three-letter prefix removed, looked up in
 * CompareOptionsList. The visibility and auto-connect flags are copied one by one instead. Reset
 * refills the controls from a temporary default Config and then puts the original Config back.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using DbDiff.Common.Comparer;
using DbDiff.Common.Helper;
using System.Collections.Generic;

namespace DbDiff.WinClient.Forms
{
	/// <summary>
	/// An options dialog that binds its check boxes and text boxes to the shared compare-option
	/// list by control name. A tree on the left switches between the option panels.
	/// </summary>
	public class FrmOptions : frmDialogBase
	{
		#region Control definitions
        
        private System.Windows.Forms.Button btnReset;
		private System.Windows.Forms.TreeView tvOptions;
		private System.Windows.Forms.Panel panelLeft;
		private System.Windows.Forms.Panel panelMain;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel panelGeneral;
		private System.Windows.Forms.Panel panelClient;
        private System.Windows.Forms.Panel panelCompareGeneral;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Panel panelProcViewFuncTrigger;
		private System.Windows.Forms.Panel panelTableField;
		private System.Windows.Forms.Panel panelIndex;
		private System.Windows.Forms.CheckBox chkIsCompareUnderScored;
		private System.Windows.Forms.CheckBox chkIsCompareComments;
		private System.Windows.Forms.CheckBox chkIsCaseSensitive;
		private System.Windows.Forms.CheckBox chkIsCompareEmail;
		private System.Windows.Forms.Label lblSchemaName;
		private System.Windows.Forms.TextBox txtSchemaName;
		private System.Windows.Forms.Label lblObjectName;
		private System.Windows.Forms.TextBox txtObjectName;
		private System.Windows.Forms.CheckBox chkCompareTable;
		private System.Windows.Forms.CheckBox chkCompareProc;
		private System.Windows.Forms.CheckBox chkCompareFunction;
		private System.Windows.Forms.CheckBox chkCompareIndex;
		private System.Windows.Forms.CheckBox chkCompareForeign;
		private System.Windows.Forms.CheckBox chkCompareCheck;
		private System.Windows.Forms.CheckBox chkCompareTrigger;
		private System.Windows.Forms.CheckBox chkCompareView;
		private System.Windows.Forms.CheckBox chkTableTextInRowLimit;
		private System.Windows.Forms.CheckBox chkTableIsPinned;
		private System.Windows.Forms.CheckBox chkTableFullTextBackgroundUpdateIndexOn;
		private System.Windows.Forms.CheckBox chkTableFileGroup;
		private System.Windows.Forms.CheckBox chkIsCompareOrdinalPosition;
		private System.Windows.Forms.CheckBox chkIsCompareDefault;
		private System.Windows.Forms.CheckBox chkIsCompareNullable;
		private System.Windows.Forms.CheckBox chkUsesAnsiTrim;
		private System.Windows.Forms.CheckBox chkIsIndexable;
		/// <summary>
		/// Its six check boxes sit one level deeper than the other table-field boxes, inside
		/// panelTableField. The recursive walks in LoadControlValues and SaveControlValues still
		/// reach them, so they bind by name like any other box.
		/// </summary>
		private System.Windows.Forms.GroupBox grpHidden;
		private System.Windows.Forms.CheckBox chkDefaultValue;
		private System.Windows.Forms.CheckBox chkDefConstrName;
		private System.Windows.Forms.CheckBox chkIdentSeed;
		private System.Windows.Forms.CheckBox chkDefConstrOwner;
		private System.Windows.Forms.CheckBox chkConstrName;
		private System.Windows.Forms.CheckBox chkIdentIncr;
		private System.Windows.Forms.CheckBox chkIsPrimaryKey;
		private System.Windows.Forms.CheckBox chkIsUnique;
		private System.Windows.Forms.CheckBox chkIsPageLockDisallowed;
		private System.Windows.Forms.CheckBox chkIsClustered;
		private System.Windows.Forms.CheckBox chkIsFullTextKey;
		private System.Windows.Forms.CheckBox chkIndexFileGroup;
		private System.Windows.Forms.CheckBox chkIsPadIndex;
		private System.Windows.Forms.CheckBox chkIndexFillFactor;
		private System.Windows.Forms.CheckBox chkIdxCnstIsNotTrusted;
		private System.Windows.Forms.CheckBox chkIdxCnstIsDisabled;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.CheckBox chkIsAnsiNullsOn;
		private System.Windows.Forms.CheckBox chkIsQuotedIdentsOn;
		private System.Windows.Forms.CheckBox chkIsFirstDeleteTrigger;
		private System.Windows.Forms.CheckBox chkIsFirstUpdateTrigger;
		private System.Windows.Forms.CheckBox chkIsFirstInsertTrigger;
		private System.Windows.Forms.CheckBox chkIsLastDeleteTrigger;
		private System.Windows.Forms.CheckBox chkIsLastUpdateTrigger;
		private System.Windows.Forms.CheckBox chkIsLastInsertTrigger;
		private System.Windows.Forms.CheckBox chkIsStartUp;
		private System.Windows.Forms.CheckBox chkTriggerIsDisabled;
		private System.Windows.Forms.Panel panelForeignConstraint;
		private System.Windows.Forms.Panel panelCheckConstraint;
		private System.Windows.Forms.CheckBox chkFKeyCnstIsDisabled;
		private System.Windows.Forms.CheckBox chkFkeyCnstIsNotTrusted;
		private System.Windows.Forms.CheckBox chkFkeyUpdateCascade;
		private System.Windows.Forms.CheckBox chkFkeyDeleteCascade;
		private System.Windows.Forms.CheckBox chkFkeyCnstIsNotForReplication;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.CheckBox chkCnsIsDisabled;
		private System.Windows.Forms.CheckBox chkCnsIsNotTrusted;
		private System.Windows.Forms.CheckBox chkCnsNotForReplication;
		private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox chkVisibleTables;
        private CheckBox chkVisibleViews;
        private CheckBox chkVisibleStoredProcedures;
        private CheckBox chkVisibleFunctions;
        private CheckBox chkVisibleTriggers;
        private CheckBox chkVisibleIndexes;
        private CheckBox chkVisibleForeignKeys;
        private CheckBox chkVisibleCheckConstraints;
        /// <summary>
        /// Holds the option panels only until InitializeForm moves them out into panelMain. After
        /// that its tab pages are empty.
        /// </summary>
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private TabPage tabPage4;
        private TabPage tabPage5;
        private TabPage tabPage6;
        private TabPage tabPage7;
        private TabPage tabPage8;
        private System.Windows.Forms.CheckBox chkIsCompareCollation;
        private System.Windows.Forms.CheckBox chkIsCompareIdentSeed;
        private System.Windows.Forms.CheckBox chkIsComputedText;
        private System.Windows.Forms.CheckBox chkIsFullTextIndexed;
        /// <summary>
        /// Maps a tree node's Tag string to the Panel it shows. The values are cast back to Panel
        /// in tvOptions_AfterSelect, so only Panel objects may be stored here.
        /// </summary>
        private Hashtable _optionPanels;
        private System.Windows.Forms.CheckBox chkIsIgnoreOptions;
        private CheckBox chkCompareDatabase;
        private CheckBox chkAutoConnect;
        #endregion
        private Label label10;
        /// <summary>
        /// Binds by name to a compare option called "QueryTimeOut": "txtQueryTimeOut".Substring(3)
        /// gives "QueryTimeOut". It works only if the list has an option of that name.
        /// </summary>
        private TextBox txtQueryTimeOut;
        private TabPage tabPage9;
        private System.Windows.Forms.Panel panelScripting;
        private Label label11;
        /// <summary>
        /// Binds to the option "IsScriptCollation" by the same prefix rule. Its panel is reached
        /// through the "ScriptingOptions" node that FillOptionTree adds.
        /// </summary>
        private CheckBox chkIsScriptCollation;
        private Button button1;
		        
        /// <summary>
        /// InitializeComponent must run first, because InitializeForm reparents panels that it
        /// creates. Control values are not loaded here but in frmOptions_Load.
        /// </summary>
        public FrmOptions()
		{
            InitializeComponent();
            InitializeForm();
		}

        /// <summary>
        /// The passed options are not used. This overload behaves exactly like the parameterless
        /// constructor.
        /// </summary>
        public FrmOptions(SqlCompareOptions sqlCompareOptions)
        {
            InitializeComponent();
            InitializeForm();
        }

        /// <summary>
        /// Every panel moved here is later hidden or shown by tvOptions_AfterSelect. Nothing is
        /// made visible until a node is selected.
        /// </summary>
        private void InitializeForm()
        {
            // Each option panel is moved out of its hidden tab page into panelMain. The tab
            // control then exists only as a design-time container and stays invisible.
            panelGeneral.Parent = panelMain;
            panelClient.Parent = panelMain;
            panelCompareGeneral.Parent = panelMain;
            panelTableField.Parent = panelMain;
            panelIndex.Parent = panelMain;
            panelProcViewFuncTrigger.Parent = panelMain;
            panelForeignConstraint.Parent = panelMain;
            panelCheckConstraint.Parent = panelMain;
            panelScripting.Parent = panelMain; 
            tabControl1.Visible = false;

            
            // The map is filled in frmOptions_Load, not here.
            _optionPanels = new Hashtable();
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// When disposing is false, managed components are left alone. The base Dispose is
			// called in both cases.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnReset = new System.Windows.Forms.Button();
            this.tvOptions = new System.Windows.Forms.TreeView();
            this.panelLeft = new System.Windows.Forms.Panel();
            this.panelMain = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panelGeneral = new System.Windows.Forms.Panel();
            this.txtQueryTimeOut = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.chkCompareDatabase = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.chkCompareView = new System.Windows.Forms.CheckBox();
            this.chkCompareTrigger = new System.Windows.Forms.CheckBox();
            this.chkCompareCheck = new System.Windows.Forms.CheckBox();
            this.chkCompareForeign = new System.Windows.Forms.CheckBox();
            this.chkCompareIndex = new System.Windows.Forms.CheckBox();
            this.chkCompareFunction = new System.Windows.Forms.CheckBox();
            this.chkCompareProc = new System.Windows.Forms.CheckBox();
            this.chkCompareTable = new System.Windows.Forms.CheckBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.panelCompareGeneral = new System.Windows.Forms.Panel();
            this.chkIsIgnoreOptions = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.chkIsCompareUnderScored = new System.Windows.Forms.CheckBox();
            this.txtObjectName = new System.Windows.Forms.TextBox();
            this.lblObjectName = new System.Windows.Forms.Label();
            this.txtSchemaName = new System.Windows.Forms.TextBox();
            this.lblSchemaName = new System.Windows.Forms.Label();
            this.chkIsCompareEmail = new System.Windows.Forms.CheckBox();
            this.chkIsCaseSensitive = new System.Windows.Forms.CheckBox();
            this.chkIsCompareComments = new System.Windows.Forms.CheckBox();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.panelTableField = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.grpHidden = new System.Windows.Forms.GroupBox();
            this.chkIdentIncr = new System.Windows.Forms.CheckBox();
            this.chkConstrName = new System.Windows.Forms.CheckBox();
            this.chkDefConstrOwner = new System.Windows.Forms.CheckBox();
            this.chkIdentSeed = new System.Windows.Forms.CheckBox();
            this.chkDefConstrName = new System.Windows.Forms.CheckBox();
            this.chkDefaultValue = new System.Windows.Forms.CheckBox();
            this.chkIsIndexable = new System.Windows.Forms.CheckBox();
            this.chkIsFullTextIndexed = new System.Windows.Forms.CheckBox();
            this.chkUsesAnsiTrim = new System.Windows.Forms.CheckBox();
            this.chkIsCompareIdentSeed = new System.Windows.Forms.CheckBox();
            this.chkIsComputedText = new System.Windows.Forms.CheckBox();
            this.chkIsCompareNullable = new System.Windows.Forms.CheckBox();
            this.chkIsCompareDefault = new System.Windows.Forms.CheckBox();
            this.chkIsCompareCollation = new System.Windows.Forms.CheckBox();
            this.chkIsCompareOrdinalPosition = new System.Windows.Forms.CheckBox();
            this.chkTableFileGroup = new System.Windows.Forms.CheckBox();
            this.chkTableFullTextBackgroundUpdateIndexOn = new System.Windows.Forms.CheckBox();
            this.chkTableIsPinned = new System.Windows.Forms.CheckBox();
            this.chkTableTextInRowLimit = new System.Windows.Forms.CheckBox();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.panelIndex = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.chkIsPrimaryKey = new System.Windows.Forms.CheckBox();
            this.chkIsUnique = new System.Windows.Forms.CheckBox();
            this.chkIsPageLockDisallowed = new System.Windows.Forms.CheckBox();
            this.chkIsClustered = new System.Windows.Forms.CheckBox();
            this.chkIsFullTextKey = new System.Windows.Forms.CheckBox();
            this.chkIndexFileGroup = new System.Windows.Forms.CheckBox();
            this.chkIsPadIndex = new System.Windows.Forms.CheckBox();
            this.chkIndexFillFactor = new System.Windows.Forms.CheckBox();
            this.chkIdxCnstIsNotTrusted = new System.Windows.Forms.CheckBox();
            this.chkIdxCnstIsDisabled = new System.Windows.Forms.CheckBox();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.panelForeignConstraint = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.chkFkeyCnstIsNotForReplication = new System.Windows.Forms.CheckBox();
            this.chkFkeyDeleteCascade = new System.Windows.Forms.CheckBox();
            this.chkFkeyUpdateCascade = new System.Windows.Forms.CheckBox();
            this.chkFkeyCnstIsNotTrusted = new System.Windows.Forms.CheckBox();
            this.chkFKeyCnstIsDisabled = new System.Windows.Forms.CheckBox();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.panelScripting = new System.Windows.Forms.Panel();
            this.chkIsScriptCollation = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.panelCheckConstraint = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.chkCnsNotForReplication = new System.Windows.Forms.CheckBox();
            this.chkCnsIsNotTrusted = new System.Windows.Forms.CheckBox();
            this.chkCnsIsDisabled = new System.Windows.Forms.CheckBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.panelClient = new System.Windows.Forms.Panel();
            this.chkAutoConnect = new System.Windows.Forms.CheckBox();
            this.chkVisibleCheckConstraints = new System.Windows.Forms.CheckBox();
            this.chkVisibleForeignKeys = new System.Windows.Forms.CheckBox();
            this.chkVisibleIndexes = new System.Windows.Forms.CheckBox();
            this.chkVisibleTriggers = new System.Windows.Forms.CheckBox();
            this.chkVisibleFunctions = new System.Windows.Forms.CheckBox();
            this.chkVisibleStoredProcedures = new System.Windows.Forms.CheckBox();
            this.chkVisibleViews = new System.Windows.Forms.CheckBox();
            this.chkVisibleTables = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.panelProcViewFuncTrigger = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.chkTriggerIsDisabled = new System.Windows.Forms.CheckBox();
            this.chkIsStartUp = new System.Windows.Forms.CheckBox();
            this.chkIsLastInsertTrigger = new System.Windows.Forms.CheckBox();
            this.chkIsLastUpdateTrigger = new System.Windows.Forms.CheckBox();
            this.chkIsLastDeleteTrigger = new System.Windows.Forms.CheckBox();
            this.chkIsFirstInsertTrigger = new System.Windows.Forms.CheckBox();
            this.chkIsFirstUpdateTrigger = new System.Windows.Forms.CheckBox();
            this.chkIsFirstDeleteTrigger = new System.Windows.Forms.CheckBox();
            this.chkIsQuotedIdentsOn = new System.Windows.Forms.CheckBox();
            this.chkIsAnsiNullsOn = new System.Windows.Forms.CheckBox();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.button1 = new System.Windows.Forms.Button();
            this.groupMain.SuspendLayout();
            this.panelLeft.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panelGeneral.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.panelCompareGeneral.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.panelTableField.SuspendLayout();
            this.grpHidden.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.panelIndex.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.panelForeignConstraint.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.panelScripting.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.panelCheckConstraint.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panelClient.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.panelProcViewFuncTrigger.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(650, 530);
            this.btnOk.Name = "btnOk";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(730, 530);
            this.btnCancel.Name = "btnCancel";
            // 
            // groupMain
            // 
            this.groupMain.Controls.Add(this.splitter1);
            this.groupMain.Controls.Add(this.panelMain);
            this.groupMain.Controls.Add(this.panelLeft);
            this.groupMain.Name = "groupMain";
            this.groupMain.Size = new System.Drawing.Size(810, 522);
            // 
            // btnReset
            // 
            this.btnReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnReset.Location = new System.Drawing.Point(8, 528);
            this.btnReset.Name = "btnReset";
            this.btnReset.TabIndex = 2;
            this.btnReset.Text = "&Reset";
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // tvOptions
            // 
            this.tvOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvOptions.HideSelection = false;
            this.tvOptions.ImageIndex = -1;
            this.tvOptions.Indent = 19;
            this.tvOptions.Location = new System.Drawing.Point(0, 0);
            this.tvOptions.Name = "tvOptions";
            this.tvOptions.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            new System.Windows.Forms.TreeNode("Option", new System.Windows.Forms.TreeNode[] {
                            new System.Windows.Forms.TreeNode("General"),
                            new System.Windows.Forms.TreeNode("Client"),
                            new System.Windows.Forms.TreeNode("Compare", new System.Windows.Forms.TreeNode[] {
                                    new System.Windows.Forms.TreeNode("General"),
                                    new System.Windows.Forms.TreeNode("Table - Field"),
                                    new System.Windows.Forms.TreeNode("Index"),
                                    new System.Windows.Forms.TreeNode("Procedure, view, function, trigger"),
                                    new System.Windows.Forms.TreeNode("Constraints", new System.Windows.Forms.TreeNode[] {
                                            new System.Windows.Forms.TreeNode("Foreign"),
                                            new System.Windows.Forms.TreeNode("Check")})})})});
            this.tvOptions.SelectedImageIndex = -1;
            this.tvOptions.ShowRootLines = false;
            this.tvOptions.Size = new System.Drawing.Size(200, 503);
            this.tvOptions.TabIndex = 0;
            this.tvOptions.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvOptions_AfterSelect);
            // 
            // panelLeft
            // 
            this.panelLeft.Controls.Add(this.tvOptions);
            this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeft.Location = new System.Drawing.Point(3, 16);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(200, 503);
            this.panelLeft.TabIndex = 1;
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.tabControl1);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(203, 16);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(604, 503);
            this.panelMain.TabIndex = 2;
            this.panelMain.Paint += new System.Windows.Forms.PaintEventHandler(this.panelMain_Paint);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Controls.Add(this.tabPage9);
            this.tabControl1.Controls.Add(this.tabPage8);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Location = new System.Drawing.Point(8, 8);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(344, 432);
            this.tabControl1.TabIndex = 4;
            this.tabControl1.Visible = false;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.panelGeneral);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(336, 406);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "tabPage1";
            // 
            // panelGeneral
            // 
            this.panelGeneral.Controls.Add(this.txtQueryTimeOut);
            this.panelGeneral.Controls.Add(this.label10);
            this.panelGeneral.Controls.Add(this.chkCompareDatabase);
            this.panelGeneral.Controls.Add(this.label3);
            this.panelGeneral.Controls.Add(this.chkCompareView);
            this.panelGeneral.Controls.Add(this.chkCompareTrigger);
            this.panelGeneral.Controls.Add(this.chkCompareCheck);
            this.panelGeneral.Controls.Add(this.chkCompareForeign);
            this.panelGeneral.Controls.Add(this.chkCompareIndex);
            this.panelGeneral.Controls.Add(this.chkCompareFunction);
            this.panelGeneral.Controls.Add(this.chkCompareProc);
            this.panelGeneral.Controls.Add(this.chkCompareTable);
            this.panelGeneral.Location = new System.Drawing.Point(8, 8);
            this.panelGeneral.Name = "panelGeneral";
            this.panelGeneral.Size = new System.Drawing.Size(360, 472);
            this.panelGeneral.TabIndex = 0;
            this.panelGeneral.Visible = false;
            this.panelGeneral.Paint += new System.Windows.Forms.PaintEventHandler(this.panelGeneral_Paint);
            // 
            // txtQueryTimeOut
            // 
            this.txtQueryTimeOut.Location = new System.Drawing.Point(128, 264);
            this.txtQueryTimeOut.Name = "txtQueryTimeOut";
            this.txtQueryTimeOut.Size = new System.Drawing.Size(64, 20);
            this.txtQueryTimeOut.TabIndex = 14;
            this.txtQueryTimeOut.Text = "";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(24, 264);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(104, 24);
            this.label10.TabIndex = 13;
            this.label10.Text = "Query timeout (sec)";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkCompareDatabase
            // 
            this.chkCompareDatabase.Location = new System.Drawing.Point(24, 224);
            this.chkCompareDatabase.Name = "chkCompareDatabase";
            this.chkCompareDatabase.Size = new System.Drawing.Size(208, 24);
            this.chkCompareDatabase.TabIndex = 12;
            this.chkCompareDatabase.Text = "Compare database settings";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(90, 23);
            this.label3.TabIndex = 10;
            this.label3.Text = "General options";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkCompareView
            // 
            this.chkCompareView.Location = new System.Drawing.Point(24, 200);
            this.chkCompareView.Name = "chkCompareView";
            this.chkCompareView.Size = new System.Drawing.Size(152, 24);
            this.chkCompareView.TabIndex = 9;
            this.chkCompareView.Text = "Compare views";
            // 
            // chkCompareTrigger
            // 
            this.chkCompareTrigger.Location = new System.Drawing.Point(24, 176);
            this.chkCompareTrigger.Name = "chkCompareTrigger";
            this.chkCompareTrigger.Size = new System.Drawing.Size(152, 24);
            this.chkCompareTrigger.TabIndex = 8;
            this.chkCompareTrigger.Text = "Compare triggers";
            // 
            // chkCompareCheck
            // 
            this.chkCompareCheck.Location = new System.Drawing.Point(24, 152);
            this.chkCompareCheck.Name = "chkCompareCheck";
            this.chkCompareCheck.Size = new System.Drawing.Size(208, 24);
            this.chkCompareCheck.TabIndex = 7;
            this.chkCompareCheck.Text = "Compare check constraints";
            // 
            // chkCompareForeign
            // 
            this.chkCompareForeign.Location = new System.Drawing.Point(24, 128);
            this.chkCompareForeign.Name = "chkCompareForeign";
            this.chkCompareForeign.Size = new System.Drawing.Size(152, 24);
            this.chkCompareForeign.TabIndex = 6;
            this.chkCompareForeign.Text = "Compare foreign keys";
            // 
            // chkCompareIndex
            // 
            this.chkCompareIndex.Location = new System.Drawing.Point(24, 104);
            this.chkCompareIndex.Name = "chkCompareIndex";
            this.chkCompareIndex.Size = new System.Drawing.Size(152, 24);
            this.chkCompareIndex.TabIndex = 5;
            this.chkCompareIndex.Text = "Compare indexes";
            // 
            // chkCompareFunction
            // 
            this.chkCompareFunction.Location = new System.Drawing.Point(24, 80);
            this.chkCompareFunction.Name = "chkCompareFunction";
            this.chkCompareFunction.Size = new System.Drawing.Size(152, 24);
            this.chkCompareFunction.TabIndex = 4;
            this.chkCompareFunction.Text = "Compare functions";
            // 
            // chkCompareProc
            // 
            this.chkCompareProc.Location = new System.Drawing.Point(24, 56);
            this.chkCompareProc.Name = "chkCompareProc";
            this.chkCompareProc.Size = new System.Drawing.Size(200, 24);
            this.chkCompareProc.TabIndex = 3;
            this.chkCompareProc.Text = "Compare stored procedures";
            // 
            // chkCompareTable
            // 
            this.chkCompareTable.Location = new System.Drawing.Point(24, 32);
            this.chkCompareTable.Name = "chkCompareTable";
            this.chkCompareTable.Size = new System.Drawing.Size(152, 24);
            this.chkCompareTable.TabIndex = 2;
            this.chkCompareTable.Text = "Compare tables";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.panelCompareGeneral);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(336, 406);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "tabPage3";
            // 
            // panelCompareGeneral
            // 
            this.panelCompareGeneral.Controls.Add(this.chkIsIgnoreOptions);
            this.panelCompareGeneral.Controls.Add(this.label1);
            this.panelCompareGeneral.Controls.Add(this.chkIsCompareUnderScored);
            this.panelCompareGeneral.Controls.Add(this.txtObjectName);
            this.panelCompareGeneral.Controls.Add(this.lblObjectName);
            this.panelCompareGeneral.Controls.Add(this.txtSchemaName);
            this.panelCompareGeneral.Controls.Add(this.lblSchemaName);
            this.panelCompareGeneral.Controls.Add(this.chkIsCompareEmail);
            this.panelCompareGeneral.Controls.Add(this.chkIsCaseSensitive);
            this.panelCompareGeneral.Controls.Add(this.chkIsCompareComments);
            this.panelCompareGeneral.Location = new System.Drawing.Point(8, 8);
            this.panelCompareGeneral.Name = "panelCompareGeneral";
            this.panelCompareGeneral.Size = new System.Drawing.Size(248, 272);
            this.panelCompareGeneral.TabIndex = 2;
            this.panelCompareGeneral.Visible = false;
            // 
            // chkIsIgnoreOptions
            // 
            this.chkIsIgnoreOptions.Location = new System.Drawing.Point(24, 216);
            this.chkIsIgnoreOptions.Name = "chkIsIgnoreOptions";
            this.chkIsIgnoreOptions.Size = new System.Drawing.Size(184, 24);
            this.chkIsIgnoreOptions.TabIndex = 16;
            this.chkIsIgnoreOptions.Text = "Ignore compare options";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(136, 23);
            this.label1.TabIndex = 14;
            this.label1.Text = "Compare general options";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkIsCompareUnderScored
            // 
            this.chkIsCompareUnderScored.Location = new System.Drawing.Point(24, 32);
            this.chkIsCompareUnderScored.Name = "chkIsCompareUnderScored";
            this.chkIsCompareUnderScored.Size = new System.Drawing.Size(192, 24);
            this.chkIsCompareUnderScored.TabIndex = 1;
            this.chkIsCompareUnderScored.Text = "Underscored name";
            // 
            // txtObjectName
            // 
            this.txtObjectName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
            this.txtObjectName.Location = new System.Drawing.Point(104, 160);
            this.txtObjectName.MaxLength = 50;
            this.txtObjectName.Name = "txtObjectName";
            this.txtObjectName.Size = new System.Drawing.Size(104, 20);
            this.txtObjectName.TabIndex = 13;
            this.txtObjectName.Text = "";
            // 
            // lblObjectName
            // 
            this.lblObjectName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
            this.lblObjectName.Location = new System.Drawing.Point(24, 160);
            this.lblObjectName.Name = "lblObjectName";
            this.lblObjectName.Size = new System.Drawing.Size(80, 24);
            this.lblObjectName.TabIndex = 12;
            this.lblObjectName.Text = "Object name:";
            this.lblObjectName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSchemaName
            // 
            this.txtSchemaName.Location = new System.Drawing.Point(104, 136);
            this.txtSchemaName.Name = "txtSchemaName";
            this.txtSchemaName.Size = new System.Drawing.Size(104, 20);
            this.txtSchemaName.TabIndex = 6;
            this.txtSchemaName.Text = "";
            // 
            // lblSchemaName
            // 
            this.lblSchemaName.Location = new System.Drawing.Point(24, 136);
            this.lblSchemaName.Name = "lblSchemaName";
            this.lblSchemaName.Size = new System.Drawing.Size(80, 23);
            this.lblSchemaName.TabIndex = 5;
            this.lblSchemaName.Text = "Schema:";
            this.lblSchemaName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkIsCompareEmail
            // 
            this.chkIsCompareEmail.Location = new System.Drawing.Point(24, 104);
            this.chkIsCompareEmail.Name = "chkIsCompareEmail";
            this.chkIsCompareEmail.Size = new System.Drawing.Size(184, 24);
            this.chkIsCompareEmail.TabIndex = 4;
            this.chkIsCompareEmail.Text = "Compare email addresses";
            // 
            // chkIsCaseSensitive
            // 
            this.chkIsCaseSensitive.Location = new System.Drawing.Point(24, 80);
            this.chkIsCaseSensitive.Name = "chkIsCaseSensitive";
            this.chkIsCaseSensitive.TabIndex = 3;
            this.chkIsCaseSensitive.Text = "Case sensitive";
            // 
            // chkIsCompareComments
            // 
            this.chkIsCompareComments.Location = new System.Drawing.Point(24, 56);
            this.chkIsCompareComments.Name = "chkIsCompareComments";
            this.chkIsCompareComments.TabIndex = 2;
            this.chkIsCompareComments.Text = "Comment text";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.panelTableField);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(336, 406);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "tabPage4";
            // 
            // panelTableField
            // 
            this.panelTableField.Controls.Add(this.label2);
            this.panelTableField.Controls.Add(this.grpHidden);
            this.panelTableField.Controls.Add(this.chkIsIndexable);
            this.panelTableField.Controls.Add(this.chkIsFullTextIndexed);
            this.panelTableField.Controls.Add(this.chkUsesAnsiTrim);
            this.panelTableField.Controls.Add(this.chkIsCompareIdentSeed);
            this.panelTableField.Controls.Add(this.chkIsComputedText);
            this.panelTableField.Controls.Add(this.chkIsCompareNullable);
            this.panelTableField.Controls.Add(this.chkIsCompareDefault);
            this.panelTableField.Controls.Add(this.chkIsCompareCollation);
            this.panelTableField.Controls.Add(this.chkIsCompareOrdinalPosition);
            this.panelTableField.Controls.Add(this.chkTableFileGroup);
            this.panelTableField.Controls.Add(this.chkTableFullTextBackgroundUpdateIndexOn);
            this.panelTableField.Controls.Add(this.chkTableIsPinned);
            this.panelTableField.Controls.Add(this.chkTableTextInRowLimit);
            this.panelTableField.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelTableField.Location = new System.Drawing.Point(8, 8);
            this.panelTableField.Name = "panelTableField";
            this.panelTableField.Size = new System.Drawing.Size(312, 360);
            this.panelTableField.TabIndex = 3;
            this.panelTableField.Visible = false;
            this.panelTableField.Paint += new System.Windows.Forms.PaintEventHandler(this.panelTableField_Paint);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(112, 23);
            this.label2.TabIndex = 41;
            this.label2.Text = "Table, field options";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpHidden
            // 
            this.grpHidden.Controls.Add(this.chkIdentIncr);
            this.grpHidden.Controls.Add(this.chkConstrName);
            this.grpHidden.Controls.Add(this.chkDefConstrOwner);
            this.grpHidden.Controls.Add(this.chkIdentSeed);
            this.grpHidden.Controls.Add(this.chkDefConstrName);
            this.grpHidden.Controls.Add(this.chkDefaultValue);
            this.grpHidden.Location = new System.Drawing.Point(16, 256);
            this.grpHidden.Name = "grpHidden";
            this.grpHidden.Size = new System.Drawing.Size(272, 96);
            this.grpHidden.TabIndex = 40;
            this.grpHidden.TabStop = false;
            this.grpHidden.Text = "hidden";
            // 
            // chkIdentIncr
            // 
            this.chkIdentIncr.Location = new System.Drawing.Point(144, 64);
            this.chkIdentIncr.Name = "chkIdentIncr";
            this.chkIdentIncr.Size = new System.Drawing.Size(120, 24);
            this.chkIdentIncr.TabIndex = 18;
            this.chkIdentIncr.Text = "IdentIncr";
            // 
            // chkConstrName
            // 
            this.chkConstrName.Location = new System.Drawing.Point(144, 40);
            this.chkConstrName.Name = "chkConstrName";
            this.chkConstrName.Size = new System.Drawing.Size(120, 24);
            this.chkConstrName.TabIndex = 17;
            this.chkConstrName.Text = "ConstrName";
            // 
            // chkDefConstrOwner
            // 
            this.chkDefConstrOwner.Location = new System.Drawing.Point(144, 16);
            this.chkDefConstrOwner.Name = "chkDefConstrOwner";
            this.chkDefConstrOwner.Size = new System.Drawing.Size(120, 24);
            this.chkDefConstrOwner.TabIndex = 16;
            this.chkDefConstrOwner.Text = "DefConstrOwner";
            // 
            // chkIdentSeed
            // 
            this.chkIdentSeed.Location = new System.Drawing.Point(8, 64);
            this.chkIdentSeed.Name = "chkIdentSeed";
            this.chkIdentSeed.Size = new System.Drawing.Size(120, 24);
            this.chkIdentSeed.TabIndex = 15;
            this.chkIdentSeed.Text = "chkIdentSeed";
            // 
            // chkDefConstrName
            // 
            this.chkDefConstrName.Location = new System.Drawing.Point(8, 40);
            this.chkDefConstrName.Name = "chkDefConstrName";
            this.chkDefConstrName.Size = new System.Drawing.Size(120, 24);
            this.chkDefConstrName.TabIndex = 14;
            this.chkDefConstrName.Text = "DefConstrName";
            // 
            // chkDefaultValue
            // 
            this.chkDefaultValue.Location = new System.Drawing.Point(8, 16);
            this.chkDefaultValue.Name = "chkDefaultValue";
            this.chkDefaultValue.Size = new System.Drawing.Size(120, 24);
            this.chkDefaultValue.TabIndex = 13;
            this.chkDefaultValue.Text = "DefaultValue";
            // 
            // chkIsIndexable
            // 
            this.chkIsIndexable.Location = new System.Drawing.Point(160, 208);
            this.chkIsIndexable.Name = "chkIsIndexable";
            this.chkIsIndexable.Size = new System.Drawing.Size(144, 24);
            this.chkIsIndexable.TabIndex = 12;
            this.chkIsIndexable.Text = "Field indexeable";
            // 
            // chkIsFullTextIndexed
            // 
            this.chkIsFullTextIndexed.Location = new System.Drawing.Point(160, 184);
            this.chkIsFullTextIndexed.Name = "chkIsFullTextIndexed";
            this.chkIsFullTextIndexed.Size = new System.Drawing.Size(144, 24);
            this.chkIsFullTextIndexed.TabIndex = 11;
            this.chkIsFullTextIndexed.Text = "Field full text indexed";
            // 
            // chkUsesAnsiTrim
            // 
            this.chkUsesAnsiTrim.Location = new System.Drawing.Point(160, 160);
            this.chkUsesAnsiTrim.Name = "chkUsesAnsiTrim";
            this.chkUsesAnsiTrim.Size = new System.Drawing.Size(144, 24);
            this.chkUsesAnsiTrim.TabIndex = 10;
            this.chkUsesAnsiTrim.Text = "Field uses ansi trim";
            // 
            // chkIsCompareIdentSeed
            // 
            this.chkIsCompareIdentSeed.Location = new System.Drawing.Point(160, 136);
            this.chkIsCompareIdentSeed.Name = "chkIsCompareIdentSeed";
            this.chkIsCompareIdentSeed.Size = new System.Drawing.Size(144, 24);
            this.chkIsCompareIdentSeed.TabIndex = 9;
            this.chkIsCompareIdentSeed.Text = "Fields ident seed";
            // 
            // chkIsComputedText
            // 
            this.chkIsComputedText.Location = new System.Drawing.Point(24, 232);
            this.chkIsComputedText.Name = "chkIsComputedText";
            this.chkIsComputedText.Size = new System.Drawing.Size(144, 24);
            this.chkIsComputedText.TabIndex = 8;
            this.chkIsComputedText.Text = "Fields computed text";
            // 
            // chkIsCompareNullable
            // 
            this.chkIsCompareNullable.Location = new System.Drawing.Point(24, 208);
            this.chkIsCompareNullable.Name = "chkIsCompareNullable";
            this.chkIsCompareNullable.Size = new System.Drawing.Size(144, 24);
            this.chkIsCompareNullable.TabIndex = 7;
            this.chkIsCompareNullable.Text = "Allows null";
            // 
            // chkIsCompareDefault
            // 
            this.chkIsCompareDefault.Location = new System.Drawing.Point(24, 184);
            this.chkIsCompareDefault.Name = "chkIsCompareDefault";
            this.chkIsCompareDefault.Size = new System.Drawing.Size(144, 24);
            this.chkIsCompareDefault.TabIndex = 6;
            this.chkIsCompareDefault.Text = "Fields default value";
            // 
            // chkIsCompareCollation
            // 
            this.chkIsCompareCollation.Location = new System.Drawing.Point(24, 160);
            this.chkIsCompareCollation.Name = "chkIsCompareCollation";
            this.chkIsCompareCollation.Size = new System.Drawing.Size(144, 24);
            this.chkIsCompareCollation.TabIndex = 5;
            this.chkIsCompareCollation.Text = "Field collation";
            // 
            // chkIsCompareOrdinalPosition
            // 
            this.chkIsCompareOrdinalPosition.Location = new System.Drawing.Point(24, 136);
            this.chkIsCompareOrdinalPosition.Name = "chkIsCompareOrdinalPosition";
            this.chkIsCompareOrdinalPosition.Size = new System.Drawing.Size(144, 24);
            this.chkIsCompareOrdinalPosition.TabIndex = 4;
            this.chkIsCompareOrdinalPosition.Text = "Fields ordinal positions";
            // 
            // chkTableFileGroup
            // 
            this.chkTableFileGroup.Location = new System.Drawing.Point(24, 104);
            this.chkTableFileGroup.Name = "chkTableFileGroup";
            this.chkTableFileGroup.Size = new System.Drawing.Size(144, 24);
            this.chkTableFileGroup.TabIndex = 3;
            this.chkTableFileGroup.Text = "Table file group";
            // 
            // chkTableFullTextBackgroundUpdateIndexOn
            // 
            this.chkTableFullTextBackgroundUpdateIndexOn.Location = new System.Drawing.Point(24, 80);
            this.chkTableFullTextBackgroundUpdateIndexOn.Name = "chkTableFullTextBackgroundUpdateIndexOn";
            this.chkTableFullTextBackgroundUpdateIndexOn.Size = new System.Drawing.Size(240, 24);
            this.chkTableFullTextBackgroundUpdateIndexOn.TabIndex = 2;
            this.chkTableFullTextBackgroundUpdateIndexOn.Text = "Table fulltext backgroundupdate";
            // 
            // chkTableIsPinned
            // 
            this.chkTableIsPinned.Location = new System.Drawing.Point(24, 56);
            this.chkTableIsPinned.Name = "chkTableIsPinned";
            this.chkTableIsPinned.Size = new System.Drawing.Size(144, 24);
            this.chkTableIsPinned.TabIndex = 1;
            this.chkTableIsPinned.Text = "Table is pinned";
            // 
            // chkTableTextInRowLimit
            // 
            this.chkTableTextInRowLimit.Location = new System.Drawing.Point(24, 32);
            this.chkTableTextInRowLimit.Name = "chkTableTextInRowLimit";
            this.chkTableTextInRowLimit.Size = new System.Drawing.Size(144, 24);
            this.chkTableTextInRowLimit.TabIndex = 0;
            this.chkTableTextInRowLimit.Text = "Text in row limit";
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.panelIndex);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(336, 406);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "tabPage5";
            // 
            // panelIndex
            // 
            this.panelIndex.Controls.Add(this.label4);
            this.panelIndex.Controls.Add(this.chkIsPrimaryKey);
            this.panelIndex.Controls.Add(this.chkIsUnique);
            this.panelIndex.Controls.Add(this.chkIsPageLockDisallowed);
            this.panelIndex.Controls.Add(this.chkIsClustered);
            this.panelIndex.Controls.Add(this.chkIsFullTextKey);
            this.panelIndex.Controls.Add(this.chkIndexFileGroup);
            this.panelIndex.Controls.Add(this.chkIsPadIndex);
            this.panelIndex.Controls.Add(this.chkIndexFillFactor);
            this.panelIndex.Controls.Add(this.chkIdxCnstIsNotTrusted);
            this.panelIndex.Controls.Add(this.chkIdxCnstIsDisabled);
            this.panelIndex.Location = new System.Drawing.Point(8, 8);
            this.panelIndex.Name = "panelIndex";
            this.panelIndex.Size = new System.Drawing.Size(192, 288);
            this.panelIndex.TabIndex = 2;
            this.panelIndex.Visible = false;
            this.panelIndex.Paint += new System.Windows.Forms.PaintEventHandler(this.panelIndex_Paint);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(8, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(90, 23);
            this.label4.TabIndex = 32;
            this.label4.Text = "Index options";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkIsPrimaryKey
            // 
            this.chkIsPrimaryKey.Location = new System.Drawing.Point(24, 248);
            this.chkIsPrimaryKey.Name = "chkIsPrimaryKey";
            this.chkIsPrimaryKey.Size = new System.Drawing.Size(152, 24);
            this.chkIsPrimaryKey.TabIndex = 31;
            this.chkIsPrimaryKey.Text = "Primary (index type)";
            // 
            // chkIsUnique
            // 
            this.chkIsUnique.Location = new System.Drawing.Point(24, 224);
            this.chkIsUnique.Name = "chkIsUnique";
            this.chkIsUnique.Size = new System.Drawing.Size(152, 24);
            this.chkIsUnique.TabIndex = 30;
            this.chkIsUnique.Text = "Unique (index type)";
            // 
            // chkIsPageLockDisallowed
            // 
            this.chkIsPageLockDisallowed.Location = new System.Drawing.Point(24, 200);
            this.chkIsPageLockDisallowed.Name = "chkIsPageLockDisallowed";
            this.chkIsPageLockDisallowed.Size = new System.Drawing.Size(152, 24);
            this.chkIsPageLockDisallowed.TabIndex = 29;
            this.chkIsPageLockDisallowed.Text = "Page lock disallowed";
            // 
            // chkIsClustered
            // 
            this.chkIsClustered.Location = new System.Drawing.Point(24, 152);
            this.chkIsClustered.Name = "chkIsClustered";
            this.chkIsClustered.Size = new System.Drawing.Size(152, 24);
            this.chkIsClustered.TabIndex = 28;
            this.chkIsClustered.Text = "Clustered index";
            // 
            // chkIsFullTextKey
            // 
            this.chkIsFullTextKey.Location = new System.Drawing.Point(24, 176);
            this.chkIsFullTextKey.Name = "chkIsFullTextKey";
            this.chkIsFullTextKey.Size = new System.Drawing.Size(152, 24);
            this.chkIsFullTextKey.TabIndex = 27;
            this.chkIsFullTextKey.Text = "Fulltext key";
            // 
            // chkIndexFileGroup
            // 
            this.chkIndexFileGroup.Location = new System.Drawing.Point(24, 128);
            this.chkIndexFileGroup.Name = "chkIndexFileGroup";
            this.chkIndexFileGroup.Size = new System.Drawing.Size(152, 24);
            this.chkIndexFileGroup.TabIndex = 26;
            this.chkIndexFileGroup.Text = "File group";
            // 
            // chkIsPadIndex
            // 
            this.chkIsPadIndex.Location = new System.Drawing.Point(24, 104);
            this.chkIsPadIndex.Name = "chkIsPadIndex";
            this.chkIsPadIndex.Size = new System.Drawing.Size(152, 24);
            this.chkIsPadIndex.TabIndex = 25;
            this.chkIsPadIndex.Text = "Pad index";
            // 
            // chkIndexFillFactor
            // 
            this.chkIndexFillFactor.Location = new System.Drawing.Point(24, 80);
            this.chkIndexFillFactor.Name = "chkIndexFillFactor";
            this.chkIndexFillFactor.Size = new System.Drawing.Size(152, 24);
            this.chkIndexFillFactor.TabIndex = 24;
            this.chkIndexFillFactor.Text = "Fill factor";
            // 
            // chkIdxCnstIsNotTrusted
            // 
            this.chkIdxCnstIsNotTrusted.Location = new System.Drawing.Point(24, 56);
            this.chkIdxCnstIsNotTrusted.Name = "chkIdxCnstIsNotTrusted";
            this.chkIdxCnstIsNotTrusted.Size = new System.Drawing.Size(152, 24);
            this.chkIdxCnstIsNotTrusted.TabIndex = 23;
            this.chkIdxCnstIsNotTrusted.Text = "Constraint not trusted";
            // 
            // chkIdxCnstIsDisabled
            // 
            this.chkIdxCnstIsDisabled.Location = new System.Drawing.Point(24, 32);
            this.chkIdxCnstIsDisabled.Name = "chkIdxCnstIsDisabled";
            this.chkIdxCnstIsDisabled.Size = new System.Drawing.Size(152, 24);
            this.chkIdxCnstIsDisabled.TabIndex = 22;
            this.chkIdxCnstIsDisabled.Text = "Constraint disabled";
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.panelForeignConstraint);
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(336, 406);
            this.tabPage7.TabIndex = 6;
            this.tabPage7.Text = "tabPage7";
            // 
            // panelForeignConstraint
            // 
            this.panelForeignConstraint.Controls.Add(this.label6);
            this.panelForeignConstraint.Controls.Add(this.chkFkeyCnstIsNotForReplication);
            this.panelForeignConstraint.Controls.Add(this.chkFkeyDeleteCascade);
            this.panelForeignConstraint.Controls.Add(this.chkFkeyUpdateCascade);
            this.panelForeignConstraint.Controls.Add(this.chkFkeyCnstIsNotTrusted);
            this.panelForeignConstraint.Controls.Add(this.chkFKeyCnstIsDisabled);
            this.panelForeignConstraint.Location = new System.Drawing.Point(8, 8);
            this.panelForeignConstraint.Name = "panelForeignConstraint";
            this.panelForeignConstraint.Size = new System.Drawing.Size(216, 176);
            this.panelForeignConstraint.TabIndex = 2;
            this.panelForeignConstraint.Visible = false;
            this.panelForeignConstraint.Paint += new System.Windows.Forms.PaintEventHandler(this.panelForeignConstraint_Paint);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(8, 8);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(136, 23);
            this.label6.TabIndex = 7;
            this.label6.Text = "Foreign constraint options";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkFkeyCnstIsNotForReplication
            // 
            this.chkFkeyCnstIsNotForReplication.Location = new System.Drawing.Point(24, 128);
            this.chkFkeyCnstIsNotForReplication.Name = "chkFkeyCnstIsNotForReplication";
            this.chkFkeyCnstIsNotForReplication.Size = new System.Drawing.Size(184, 24);
            this.chkFkeyCnstIsNotForReplication.TabIndex = 6;
            this.chkFkeyCnstIsNotForReplication.Text = "Foreign key not for replication";
            // 
            // chkFkeyDeleteCascade
            // 
            this.chkFkeyDeleteCascade.Location = new System.Drawing.Point(24, 104);
            this.chkFkeyDeleteCascade.Name = "chkFkeyDeleteCascade";
            this.chkFkeyDeleteCascade.Size = new System.Drawing.Size(168, 24);
            this.chkFkeyDeleteCascade.TabIndex = 5;
            this.chkFkeyDeleteCascade.Text = "Foreign key delete cascade";
            // 
            // chkFkeyUpdateCascade
            // 
            this.chkFkeyUpdateCascade.Location = new System.Drawing.Point(24, 80);
            this.chkFkeyUpdateCascade.Name = "chkFkeyUpdateCascade";
            this.chkFkeyUpdateCascade.Size = new System.Drawing.Size(168, 24);
            this.chkFkeyUpdateCascade.TabIndex = 4;
            this.chkFkeyUpdateCascade.Text = "Foreign key update cascade";
            // 
            // chkFkeyCnstIsNotTrusted
            // 
            this.chkFkeyCnstIsNotTrusted.Location = new System.Drawing.Point(24, 56);
            this.chkFkeyCnstIsNotTrusted.Name = "chkFkeyCnstIsNotTrusted";
            this.chkFkeyCnstIsNotTrusted.Size = new System.Drawing.Size(168, 24);
            this.chkFkeyCnstIsNotTrusted.TabIndex = 3;
            this.chkFkeyCnstIsNotTrusted.Text = "Foreign key not trusted";
            // 
            // chkFKeyCnstIsDisabled
            // 
            this.chkFKeyCnstIsDisabled.Location = new System.Drawing.Point(24, 32);
            this.chkFKeyCnstIsDisabled.Name = "chkFKeyCnstIsDisabled";
            this.chkFKeyCnstIsDisabled.Size = new System.Drawing.Size(168, 24);
            this.chkFKeyCnstIsDisabled.TabIndex = 2;
            this.chkFKeyCnstIsDisabled.Text = "Foreign key disabled";
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.panelScripting);
            this.tabPage9.Location = new System.Drawing.Point(4, 22);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Size = new System.Drawing.Size(336, 406);
            this.tabPage9.TabIndex = 8;
            this.tabPage9.Text = "tabPage9";
            // 
            // panelScripting
            // 
            this.panelScripting.AutoScroll = true;
            this.panelScripting.Controls.Add(this.chkIsScriptCollation);
            this.panelScripting.Controls.Add(this.label11);
            this.panelScripting.Location = new System.Drawing.Point(8, 8);
            this.panelScripting.Name = "panelScripting";
            this.panelScripting.Size = new System.Drawing.Size(272, 184);
            this.panelScripting.TabIndex = 0;
            // 
            // chkIsScriptCollation
            // 
            this.chkIsScriptCollation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.chkIsScriptCollation.Location = new System.Drawing.Point(24, 32);
            this.chkIsScriptCollation.Name = "chkIsScriptCollation";
            this.chkIsScriptCollation.Size = new System.Drawing.Size(240, 24);
            this.chkIsScriptCollation.TabIndex = 2;
            this.chkIsScriptCollation.Text = "IsScriptCollation";
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(8, 8);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(88, 23);
            this.label11.TabIndex = 0;
            this.label11.Text = "Scripting options";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.panelCheckConstraint);
            this.tabPage8.Location = new System.Drawing.Point(4, 22);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Size = new System.Drawing.Size(336, 406);
            this.tabPage8.TabIndex = 7;
            this.tabPage8.Text = "tabPage8";
            // 
            // panelCheckConstraint
            // 
            this.panelCheckConstraint.Controls.Add(this.label7);
            this.panelCheckConstraint.Controls.Add(this.chkCnsNotForReplication);
            this.panelCheckConstraint.Controls.Add(this.chkCnsIsNotTrusted);
            this.panelCheckConstraint.Controls.Add(this.chkCnsIsDisabled);
            this.panelCheckConstraint.Location = new System.Drawing.Point(8, 8);
            this.panelCheckConstraint.Name = "panelCheckConstraint";
            this.panelCheckConstraint.Size = new System.Drawing.Size(216, 120);
            this.panelCheckConstraint.TabIndex = 2;
            this.panelCheckConstraint.Visible = false;
            this.panelCheckConstraint.Paint += new System.Windows.Forms.PaintEventHandler(this.panelCheckConstraint_Paint);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(8, 8);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(128, 23);
            this.label7.TabIndex = 2;
            this.label7.Text = "Check constraint options";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkCnsNotForReplication
            // 
            this.chkCnsNotForReplication.Location = new System.Drawing.Point(24, 80);
            this.chkCnsNotForReplication.Name = "chkCnsNotForReplication";
            this.chkCnsNotForReplication.Size = new System.Drawing.Size(176, 24);
            this.chkCnsNotForReplication.TabIndex = 5;
            this.chkCnsNotForReplication.Text = "Constraint not for replication";
            // 
            // chkCnsIsNotTrusted
            // 
            this.chkCnsIsNotTrusted.Location = new System.Drawing.Point(24, 56);
            this.chkCnsIsNotTrusted.Name = "chkCnsIsNotTrusted";
            this.chkCnsIsNotTrusted.Size = new System.Drawing.Size(176, 24);
            this.chkCnsIsNotTrusted.TabIndex = 4;
            this.chkCnsIsNotTrusted.Text = "Check constraint not trusted";
            // 
            // chkCnsIsDisabled
            // 
            this.chkCnsIsDisabled.Location = new System.Drawing.Point(24, 32);
            this.chkCnsIsDisabled.Name = "chkCnsIsDisabled";
            this.chkCnsIsDisabled.Size = new System.Drawing.Size(160, 24);
            this.chkCnsIsDisabled.TabIndex = 3;
            this.chkCnsIsDisabled.Text = "Check constraint disabled";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.panelClient);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(336, 406);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "tabPage2";
            // 
            // panelClient
            // 
            this.panelClient.Controls.Add(this.chkAutoConnect);
            this.panelClient.Controls.Add(this.chkVisibleCheckConstraints);
            this.panelClient.Controls.Add(this.chkVisibleForeignKeys);
            this.panelClient.Controls.Add(this.chkVisibleIndexes);
            this.panelClient.Controls.Add(this.chkVisibleTriggers);
            this.panelClient.Controls.Add(this.chkVisibleFunctions);
            this.panelClient.Controls.Add(this.chkVisibleStoredProcedures);
            this.panelClient.Controls.Add(this.chkVisibleViews);
            this.panelClient.Controls.Add(this.chkVisibleTables);
            this.panelClient.Controls.Add(this.label8);
            this.panelClient.Controls.Add(this.label9);
            this.panelClient.Location = new System.Drawing.Point(8, 8);
            this.panelClient.Name = "panelClient";
            this.panelClient.Size = new System.Drawing.Size(360, 472);
            this.panelClient.TabIndex = 1;
            this.panelClient.Visible = false;
            this.panelClient.Paint += new System.Windows.Forms.PaintEventHandler(this.panelClient_Paint);
            // 
            // chkAutoConnect
            // 
            this.chkAutoConnect.Location = new System.Drawing.Point(24, 272);
            this.chkAutoConnect.Name = "chkAutoConnect";
            this.chkAutoConnect.Size = new System.Drawing.Size(280, 24);
            this.chkAutoConnect.TabIndex = 23;
            this.chkAutoConnect.Text = "Autoconnect";
            // 
            // chkVisibleCheckConstraints
            // 
            this.chkVisibleCheckConstraints.Location = new System.Drawing.Point(24, 224);
            this.chkVisibleCheckConstraints.Name = "chkVisibleCheckConstraints";
            this.chkVisibleCheckConstraints.Size = new System.Drawing.Size(216, 24);
            this.chkVisibleCheckConstraints.TabIndex = 22;
            this.chkVisibleCheckConstraints.Text = "Check constraint";
            // 
            // chkVisibleForeignKeys
            // 
            this.chkVisibleForeignKeys.Location = new System.Drawing.Point(24, 200);
            this.chkVisibleForeignKeys.Name = "chkVisibleForeignKeys";
            this.chkVisibleForeignKeys.Size = new System.Drawing.Size(216, 24);
            this.chkVisibleForeignKeys.TabIndex = 21;
            this.chkVisibleForeignKeys.Text = "Foreign key";
            // 
            // chkVisibleIndexes
            // 
            this.chkVisibleIndexes.Location = new System.Drawing.Point(24, 176);
            this.chkVisibleIndexes.Name = "chkVisibleIndexes";
            this.chkVisibleIndexes.Size = new System.Drawing.Size(216, 24);
            this.chkVisibleIndexes.TabIndex = 20;
            this.chkVisibleIndexes.Text = "Index";
            // 
            // chkVisibleTriggers
            // 
            this.chkVisibleTriggers.Location = new System.Drawing.Point(24, 152);
            this.chkVisibleTriggers.Name = "chkVisibleTriggers";
            this.chkVisibleTriggers.Size = new System.Drawing.Size(216, 24);
            this.chkVisibleTriggers.TabIndex = 19;
            this.chkVisibleTriggers.Text = "Trigger";
            // 
            // chkVisibleFunctions
            // 
            this.chkVisibleFunctions.Location = new System.Drawing.Point(24, 128);
            this.chkVisibleFunctions.Name = "chkVisibleFunctions";
            this.chkVisibleFunctions.Size = new System.Drawing.Size(216, 24);
            this.chkVisibleFunctions.TabIndex = 18;
            this.chkVisibleFunctions.Text = "Function";
            // 
            // chkVisibleStoredProcedures
            // 
            this.chkVisibleStoredProcedures.Location = new System.Drawing.Point(24, 104);
            this.chkVisibleStoredProcedures.Name = "chkVisibleStoredProcedures";
            this.chkVisibleStoredProcedures.Size = new System.Drawing.Size(216, 24);
            this.chkVisibleStoredProcedures.TabIndex = 17;
            this.chkVisibleStoredProcedures.Text = "Stored procedure";
            // 
            // chkVisibleViews
            // 
            this.chkVisibleViews.Location = new System.Drawing.Point(24, 80);
            this.chkVisibleViews.Name = "chkVisibleViews";
            this.chkVisibleViews.Size = new System.Drawing.Size(216, 24);
            this.chkVisibleViews.TabIndex = 16;
            this.chkVisibleViews.Text = "View";
            // 
            // chkVisibleTables
            // 
            this.chkVisibleTables.Location = new System.Drawing.Point(24, 56);
            this.chkVisibleTables.Name = "chkVisibleTables";
            this.chkVisibleTables.Size = new System.Drawing.Size(216, 24);
            this.chkVisibleTables.TabIndex = 15;
            this.chkVisibleTables.Text = "Table";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(8, 32);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(200, 23);
            this.label8.TabIndex = 14;
            this.label8.Text = "Visible database items";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(8, 8);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(90, 23);
            this.label9.TabIndex = 12;
            this.label9.Text = "Client options";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.panelProcViewFuncTrigger);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(336, 406);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = "tabPage6";
            // 
            // panelProcViewFuncTrigger
            // 
            this.panelProcViewFuncTrigger.Controls.Add(this.label5);
            this.panelProcViewFuncTrigger.Controls.Add(this.chkTriggerIsDisabled);
            this.panelProcViewFuncTrigger.Controls.Add(this.chkIsStartUp);
            this.panelProcViewFuncTrigger.Controls.Add(this.chkIsLastInsertTrigger);
            this.panelProcViewFuncTrigger.Controls.Add(this.chkIsLastUpdateTrigger);
            this.panelProcViewFuncTrigger.Controls.Add(this.chkIsLastDeleteTrigger);
            this.panelProcViewFuncTrigger.Controls.Add(this.chkIsFirstInsertTrigger);
            this.panelProcViewFuncTrigger.Controls.Add(this.chkIsFirstUpdateTrigger);
            this.panelProcViewFuncTrigger.Controls.Add(this.chkIsFirstDeleteTrigger);
            this.panelProcViewFuncTrigger.Controls.Add(this.chkIsQuotedIdentsOn);
            this.panelProcViewFuncTrigger.Controls.Add(this.chkIsAnsiNullsOn);
            this.panelProcViewFuncTrigger.Location = new System.Drawing.Point(8, 8);
            this.panelProcViewFuncTrigger.Name = "panelProcViewFuncTrigger";
            this.panelProcViewFuncTrigger.Size = new System.Drawing.Size(200, 296);
            this.panelProcViewFuncTrigger.TabIndex = 2;
            this.panelProcViewFuncTrigger.Visible = false;
            this.panelProcViewFuncTrigger.Paint += new System.Windows.Forms.PaintEventHandler(this.panelProcViewFuncTrigger_Paint);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(8, 8);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(174, 23);
            this.label5.TabIndex = 12;
            this.label5.Text = "Sp, view, function, trigger options";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkTriggerIsDisabled
            // 
            this.chkTriggerIsDisabled.Location = new System.Drawing.Point(24, 248);
            this.chkTriggerIsDisabled.Name = "chkTriggerIsDisabled";
            this.chkTriggerIsDisabled.Size = new System.Drawing.Size(168, 24);
            this.chkTriggerIsDisabled.TabIndex = 11;
            this.chkTriggerIsDisabled.Text = "Trigger disabled";
            // 
            // chkIsStartUp
            // 
            this.chkIsStartUp.Location = new System.Drawing.Point(24, 224);
            this.chkIsStartUp.Name = "chkIsStartUp";
            this.chkIsStartUp.Size = new System.Drawing.Size(168, 24);
            this.chkIsStartUp.TabIndex = 10;
            this.chkIsStartUp.Text = "Exec on startup";
            // 
            // chkIsLastInsertTrigger
            // 
            this.chkIsLastInsertTrigger.Location = new System.Drawing.Point(24, 200);
            this.chkIsLastInsertTrigger.Name = "chkIsLastInsertTrigger";
            this.chkIsLastInsertTrigger.Size = new System.Drawing.Size(168, 24);
            this.chkIsLastInsertTrigger.TabIndex = 9;
            this.chkIsLastInsertTrigger.Text = "Last insert trigger";
            // 
            // chkIsLastUpdateTrigger
            // 
            this.chkIsLastUpdateTrigger.Location = new System.Drawing.Point(24, 176);
            this.chkIsLastUpdateTrigger.Name = "chkIsLastUpdateTrigger";
            this.chkIsLastUpdateTrigger.Size = new System.Drawing.Size(168, 24);
            this.chkIsLastUpdateTrigger.TabIndex = 8;
            this.chkIsLastUpdateTrigger.Text = "Last update trigger";
            // 
            // chkIsLastDeleteTrigger
            // 
            this.chkIsLastDeleteTrigger.Location = new System.Drawing.Point(24, 152);
            this.chkIsLastDeleteTrigger.Name = "chkIsLastDeleteTrigger";
            this.chkIsLastDeleteTrigger.Size = new System.Drawing.Size(168, 24);
            this.chkIsLastDeleteTrigger.TabIndex = 7;
            this.chkIsLastDeleteTrigger.Text = "Last delete trigger";
            // 
            // chkIsFirstInsertTrigger
            // 
            this.chkIsFirstInsertTrigger.Location = new System.Drawing.Point(24, 128);
            this.chkIsFirstInsertTrigger.Name = "chkIsFirstInsertTrigger";
            this.chkIsFirstInsertTrigger.Size = new System.Drawing.Size(168, 24);
            this.chkIsFirstInsertTrigger.TabIndex = 6;
            this.chkIsFirstInsertTrigger.Text = "First insert trigger";
            // 
            // chkIsFirstUpdateTrigger
            // 
            this.chkIsFirstUpdateTrigger.Location = new System.Drawing.Point(24, 104);
            this.chkIsFirstUpdateTrigger.Name = "chkIsFirstUpdateTrigger";
            this.chkIsFirstUpdateTrigger.Size = new System.Drawing.Size(168, 24);
            this.chkIsFirstUpdateTrigger.TabIndex = 5;
            this.chkIsFirstUpdateTrigger.Text = "First update trigger";
            // 
            // chkIsFirstDeleteTrigger
            // 
            this.chkIsFirstDeleteTrigger.Location = new System.Drawing.Point(24, 80);
            this.chkIsFirstDeleteTrigger.Name = "chkIsFirstDeleteTrigger";
            this.chkIsFirstDeleteTrigger.Size = new System.Drawing.Size(168, 24);
            this.chkIsFirstDeleteTrigger.TabIndex = 4;
            this.chkIsFirstDeleteTrigger.Text = "First delete trigger";
            // 
            // chkIsQuotedIdentsOn
            // 
            this.chkIsQuotedIdentsOn.Location = new System.Drawing.Point(24, 56);
            this.chkIsQuotedIdentsOn.Name = "chkIsQuotedIdentsOn";
            this.chkIsQuotedIdentsOn.Size = new System.Drawing.Size(168, 24);
            this.chkIsQuotedIdentsOn.TabIndex = 3;
            this.chkIsQuotedIdentsOn.Text = "Quoted idents";
            // 
            // chkIsAnsiNullsOn
            // 
            this.chkIsAnsiNullsOn.Location = new System.Drawing.Point(24, 32);
            this.chkIsAnsiNullsOn.Name = "chkIsAnsiNullsOn";
            this.chkIsAnsiNullsOn.Size = new System.Drawing.Size(168, 24);
            this.chkIsAnsiNullsOn.TabIndex = 2;
            this.chkIsAnsiNullsOn.Text = "Ansi nulls";
            // 
            // splitter1
            // 
            this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitter1.Location = new System.Drawing.Point(203, 16);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 503);
            this.splitter1.TabIndex = 3;
            this.splitter1.TabStop = false;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(96, 472);
            this.button1.Name = "button1";
            this.button1.TabIndex = 3;
            this.button1.Text = "button1";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // FrmOptions
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(810, 559);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btnReset);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MinimumSize = new System.Drawing.Size(552, 448);
            this.Name = "frmOptions";
            this.Text = "Options";
            this.Load += new System.EventHandler(this.frmOptions_Load);
            this.Controls.SetChildIndex(this.btnReset, 0);
            this.Controls.SetChildIndex(this.button1, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.btnOk, 0);
            this.Controls.SetChildIndex(this.groupMain, 0);
            this.groupMain.ResumeLayout(false);
            this.panelLeft.ResumeLayout(false);
            this.panelMain.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.panelGeneral.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.panelCompareGeneral.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.panelTableField.ResumeLayout(false);
            this.grpHidden.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.panelIndex.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.panelForeignConstraint.ResumeLayout(false);
            this.tabPage9.ResumeLayout(false);
            this.panelScripting.ResumeLayout(false);
            this.tabPage8.ResumeLayout(false);
            this.panelCheckConstraint.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.panelClient.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.panelProcViewFuncTrigger.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

        /// <summary>
        /// Update data from controls to class
        /// </summary>
        protected override void UpdateClassData()
        {
            // The base class's own data update runs before this form's values are copied.
            base.UpdateClassData();
            // The visibility flags are separate Config properties, not compare options, so they
            // are copied explicitly.
            ConfigInstance.Config.IsCheckConstraintVisible = chkVisibleCheckConstraints.Checked;
            ConfigInstance.Config.IsForeignKeyVisible = chkVisibleForeignKeys.Checked;
            ConfigInstance.Config.IsFunctionsVisible = chkVisibleFunctions.Checked;
            ConfigInstance.Config.IsIndexesVisible = chkVisibleIndexes.Checked;
            ConfigInstance.Config.IsProceduresVisible = chkVisibleStoredProcedures.Checked;
            ConfigInstance.Config.IsTablesVisible = chkVisibleTables.Checked;
            ConfigInstance.Config.IsTriggersVisible = chkVisibleTriggers.Checked;
            ConfigInstance.Config.IsViewsVisible = chkVisibleViews.Checked;
            // Generic compare options are saved here by the recursive name walk. The explicitly
            // set Config properties above and below are not part of the compare-option list.
            SaveControlValues(Controls);

            // The auto-connect box is written directly to Config, outside the compare-option list.
            ConfigInstance.Config.AutoConnect = chkAutoConnect.Checked;
        }

        /// <summary>
        /// Update controls with class data
        /// </summary>
        protected override void UpdateFormData()
        {
            // The base class fills its part first. The visibility boxes are then set straight from
            // the Config properties.
            base.UpdateFormData();
            chkVisibleCheckConstraints.Checked = ConfigInstance.Config.IsCheckConstraintVisible;
            chkVisibleForeignKeys.Checked = ConfigInstance.Config.IsForeignKeyVisible;
            chkVisibleFunctions.Checked = ConfigInstance.Config.IsFunctionsVisible;
            chkVisibleIndexes.Checked = ConfigInstance.Config.IsIndexesVisible;
            chkVisibleStoredProcedures.Checked = ConfigInstance.Config.IsProceduresVisible;
            chkVisibleTables.Checked = ConfigInstance.Config.IsTablesVisible;
            chkVisibleTriggers.Checked = ConfigInstance.Config.IsTriggersVisible;
            chkVisibleViews.Checked = ConfigInstance.Config.IsViewsVisible;

            // Compare options are loaded after the explicit visibility flags. Visibility boxes
            // without a matching option name are unaffected by this step.
            LoadControlValues(Controls);

            // This is set after the name walk, so the box ends up showing Config.AutoConnect
            // whatever the walk did to it.
            chkAutoConnect.Checked = ConfigInstance.Config.AutoConnect;
		}

        /// <summary>
        /// Update view depends of user data
        /// </summary>
        protected override void UpdateFormView()
        {
            // The base class updates its part of the view before the tree is expanded.
            base.UpdateFormView();
            // The tree is expanded so every option page is reachable without manual expanding.
            tvOptions.ExpandAll();
        }

        /// <summary>
        /// Reset compare options to default
        /// </summary>
        private void Reset()
        {
            // Shows the wait cursor while the controls are refilled. It is set back to Default at
            // the end of this method.
            Cursor = Cursors.WaitCursor;
            // The form is filled from default settings of its own, and the shared settings are put
            // back at once: they take the defaults only on OK, and Cancel leaves them as they were.
            Config settings = ConfigInstance.Config;
            // The temporary Config gets a fresh SqlCompareOptions but keeps the current
            // AutoConnect value. The auto-connect box is therefore refilled with the saved value,
            // and any unsaved tick is discarded.
            ConfigInstance.SetConfig(new Config { CompareOptions = new SqlCompareOptions(), AutoConnect = settings.AutoConnect });
            // The visibility flags are set to their defaults on the temporary Config.
            // UpdateFormData then shows those defaults in the visibility boxes.
            ConfigInstance.Config.SetDbObjectVisibilityDefaults();
            // This reads from the temporary Config. Each bound box therefore shows the value from
            // a new SqlCompareOptions. A control whose name has no matching option in the default
            // list keeps its current value.
            UpdateFormData();
            // The tree is rebuilt so that every node again has a Tag. The caller then reselects
            // the root to show a panel.
            FillOptionTree();
            UpdateFormView();
            // The original Config object is restored. If OK is clicked later, UpdateClassData
            // writes the reset control values into this object.
            ConfigInstance.SetConfig(settings);
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Builds a root node, three children (General, Client, Compare options), and seven
        /// children under Compare options. Node text is for display only. Each Tag must equal a key
        /// in FillOptionPanelList exactly, for example Tag "TableField" selects panelTableField. An
        /// unmatched tag makes tvOptions_AfterSelect fail.
        /// </summary>
        private void FillOptionTree()
        {
            // The designer-built nodes carry no Tag. Clearing them and rebuilding with tags is
            // required for the panel lookup to work.
            tvOptions.Nodes.Clear();

            // The root's tag "Option" is a key of its own in the panel map and points at
            // panelGeneral.
            TreeNode treeNode = new TreeNode("Option");
            treeNode.Tag = "Option";
            tvOptions.Nodes.Add(treeNode);

            TreeNode node = new TreeNode("General");
            node.Tag = "General";
            treeNode.Nodes.Add(node);

            node = new TreeNode("Client");
            node.Tag = "Client";
            treeNode.Nodes.Add(node);


            // The text is "Compare options" but the tag is "Compare", and the panel map uses the
            // tag.
            node = new TreeNode("Compare options");
            node.Tag = "Compare";
            treeNode.Nodes.Add(node);


            // treeNode is reused here for children, while node still points at the "Compare
            // options" group. Every node below is added under that group.
            treeNode = new TreeNode("General");
            treeNode.Tag = "CompareGeneral";
            node.Nodes.Add(treeNode);

            treeNode = new TreeNode("Table, field");
            treeNode.Tag = "TableField";
            node.Nodes.Add(treeNode);

            treeNode = new TreeNode("Index");
            treeNode.Tag = "Index";
            node.Nodes.Add(treeNode);

            treeNode = new TreeNode("Sp, view, function, trigger");
            treeNode.Tag = "SpViewFuncTrigger";
            node.Nodes.Add(treeNode);

            treeNode = new TreeNode("Foreign constraint");
            treeNode.Tag = "ForeignConstraint";
            node.Nodes.Add(treeNode);

            treeNode = new TreeNode("Check constraint");
            treeNode.Tag = "CheckConstraint";
            node.Nodes.Add(treeNode);

            // This node has no counterpart in the designer-built tree. It is the only way to reach
            // panelScripting.
            treeNode = new TreeNode("Scripting options");
            treeNode.Tag = "ScriptingOptions";
            node.Nodes.Add(treeNode);
            
        }

        /// <summary>
        /// Holds eleven entries for nine panels. panelGeneral and panelCompareGeneral each appear
        /// twice, so Values yields them twice in tvOptions_AfterSelect, and hiding a panel twice
        /// does no harm.
        /// </summary>
        private void FillOptionPanelList()
        {
            // The root "Option" node and the "Compare" group node have no panels of their own.
            // They reuse the General and compare-general panels. Hashtable.Add throws on a
            // duplicate key, so this list must be built only once per form.
            _optionPanels.Add("Option", panelGeneral);
            _optionPanels.Add("General", panelGeneral);
            _optionPanels.Add("Client", panelClient);
            _optionPanels.Add("Compare", panelCompareGeneral);
            _optionPanels.Add("CompareGeneral", panelCompareGeneral);
            _optionPanels.Add("TableField", panelTableField);
            _optionPanels.Add("Index", panelIndex);
            _optionPanels.Add("SpViewFuncTrigger", panelProcViewFuncTrigger);
            _optionPanels.Add("ForeignConstraint", panelForeignConstraint);
            _optionPanels.Add("CheckConstraint", panelCheckConstraint);
            _optionPanels.Add("ScriptingOptions", panelScripting);
        }

        /// <summary>
        /// Called with the form's Controls, so the walk starts at the top level and goes down
        /// through groupMain, panelMain and each option panel. Only CheckBox and TextBox controls
        /// are read into. Labels, panels and buttons are passed over.
        /// </summary>
        private void LoadControlValues(Control.ControlCollection controls)
        {
            // Declared outside the loop and captured by the anonymous delegate. FindIndex runs at
            // once within the same iteration, so the delegate always sees the current control's
            // name.
            string controlName;
            foreach (Control control in controls)
            {
                // The walk recurses depth-first through panels, tab pages and group boxes. Without
                // the recursion, check boxes nested in the option panels would never be reached.
                if (control.Controls != null && control.Controls.Count > 0)
                {
                    LoadControlValues(control.Controls);
                }
                if ((control is CheckBox) || (control is TextBox))
                {
                    // A control binds to a compare option by its name minus the three-letter
                    // prefix, so "chkIsCaseSensitive" matches the option "IsCaseSensitive".
                    // Renaming a control silently unbinds it. Names of three characters or fewer
                    // map to the empty name.
                    controlName = control.Name.Length > 3 ? control.Name.Substring(3) : string.Empty;
                    // FindIndex returns the first option whose Name matches exactly, with case
                    // counting, or -1. If two options share a name, only the first one is read. If
                    // two controls have the same suffix, both bind to the same option.
                    int index = ConfigInstance.Config.CompareOptions.CompareOptionsList.FindIndex(delegate(CompareOption z) { return z.Name == controlName; });
                    // Controls with no matching option are left as they are. This covers the
                    // visibility and auto-connect boxes, which are loaded explicitly in
                    // UpdateFormData.
                    if (index > -1)
                    {
                        // Stored values are strings. A check box is ticked only when the value
                        // equals "true" ignoring case; any other text, including an empty string,
                        // unticks it.
                        if (control is CheckBox)
                        {
                            ((CheckBox) control).Checked =
                                (ConfigInstance.Config.CompareOptions.CompareOptionsList[index].Value.ToLower() == "true");
                        }
                        else if (control is TextBox)
                        {
                            ((TextBox) control).Text = ConfigInstance.Config.CompareOptions.CompareOptionsList[index].Value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors LoadControlValues, writing into the Value of the matching CompareOption in
        /// ConfigInstance.Config's list. Options with no matching control keep their value.
        /// </summary>
        private void SaveControlValues(Control.ControlCollection controls)
        {
            string controlName;
            foreach (Control control in controls)
            {
                if (control.Controls != null && control.Controls.Count > 0)
                {
                    SaveControlValues(control.Controls);
                }
                // Logs every control visited at Info level, before the type check, so labels,
                // panels and buttons are logged too.
                Logger.Instance.Write("Control: " + control.Name, LogEventType.Info);
                if ((control is CheckBox) || (control is TextBox))
                {
                    // The name mapping must match LoadControlValues exactly, or values saved here
                    // will not be read back.
                    controlName = control.Name.Length > 3 ? control.Name.Substring(3) : string.Empty;
                    int index = ConfigInstance.Config.CompareOptions.CompareOptionsList.FindIndex(delegate(CompareOption z) { return z.Name == controlName; });
                    if (index > -1)
                    {
                        // Boolean.ToString gives "True" or "False". Lowering the case makes them
                        // "true" or "false".
                        if (control is CheckBox)
                        {
                            // Booleans are written lower case as "true" or "false", which is the
                            // form LoadControlValues tests for.
                            ConfigInstance.Config.CompareOptions.CompareOptionsList[index].Value = ((CheckBox) control).Checked.ToString().ToLower();
                        }
                        else if (control is TextBox)
                        {
                            // Text box content is stored unvalidated, so the query timeout may be
                            // saved as empty or non-numeric text.
                            ConfigInstance.Config.CompareOptions.CompareOptionsList[index].Value = ((TextBox) control).Text;
                        }
                    }
                }
            }
        }
 

        /// <summary>
        /// Attached to panelMain.Paint in InitializeComponent. With no body, the panel paints with
        /// default behavior only.
        /// </summary>
        private void panelMain_Paint(object sender, PaintEventArgs e)
        {

        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs each time the form loads. The tree must be rebuilt before any selection, because
        /// the designer-built nodes have no Tag for the panel map.
        /// </summary>
        private void frmOptions_Load(object sender, EventArgs e)
        {
            FillOptionTree();
            // The panel map must exist before a node is selected, because selecting fires
            // tvOptions_AfterSelect, which reads the map.
            FillOptionPanelList();
            // Selecting the root shows the General panel, since "Option" maps to panelGeneral.
            tvOptions.SelectedNode = tvOptions.Nodes[0];
            // Values are loaded after the tree and panels are set up. This step runs on every
            // load, so the dialog always reflects the current shared configuration.
            UpdateFormData();
            // Expands the rebuilt tree so all ten nodes below the root are shown.
            UpdateFormView();
        }

        private void tvOptions_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Only one panel is shown at a time. All registered panels share panelMain as their
            // parent, so each is hidden before the chosen one is shown.
            foreach (Panel panel in _optionPanels.Values)
            {
                // Hides every registered panel, including the one about to be shown again, so no
                // earlier panel stays visible underneath.
                panel.Visible = false;
            }
            // The node's Tag is the lookup key. A tag absent from _optionPanels returns null, and
            // the next line then throws.
            Panel panelTobShown = (Panel) _optionPanels[e.Node.Tag];
            panelTobShown.Visible = true;
            // Docking to Fill makes the panel take up the whole of panelMain, whatever its
            // designer location and size.
            panelTobShown.Dock = DockStyle.Fill;
        }

        private void panelProcViewFuncTrigger_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panelIndex_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panelForeignConstraint_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panelGeneral_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panelClient_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panelCheckConstraint_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panelTableField_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Asks for confirmation first. Answering No changes neither the controls nor the
        /// configuration.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure?", "Reset compare options", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Reset();
                // Rebuilding the tree discards the previous selection. Reselecting the root makes
                // a panel visible again.
                tvOptions.SelectedNode = tvOptions.Nodes[0];
            }
        }

        /// <summary>
        /// btnOk's DialogResult is set to OK in InitializeComponent, so the modal dialog closes
        /// after this handler returns, with the configuration already updated.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Control values are copied into the shared configuration before the dialog closes
            // with OK. Cancel skips this, so edits are dropped.
            UpdateClassData();
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Attached to button1.Click in InitializeComponent. The body is empty, so a click has no
        /// effect beyond default button behavior.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {

        }

        
	}
}
