/*
 * Builds the Options dialog: a fixed Client options page for database item visibility and
 * auto-connect, plus compare-option pages generated from Config.Instance.CompareOptions, one per
 * distinct UIType and one for options with a blank UIType. On load the tree and its pages are
 * built first. UpdateFormData then copies config values into every matching control, found
 * recursively by the name after a three-letter prefix, and OK runs the reverse through
 * UpdateClassData. Change handlers on options flagged Recompare or Reload record edits in sorted
 * lists, which the Reload and Recompare properties read after the dialog closes. Selecting a tree
 * node brings the page with the matching Tag to the front.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.ComponentModel;
using System.Resources;

using DbDiff.DatabaseObject;
using DbDiff.Common;

using DbDiff.DbDiffWinClient.Controls;

namespace DbDiff.DbDiffWinClient.Forms
{
	/// <summary>
	/// Summary description for frmOptionsX.
	/// </summary>
	public class frmOptionsX : DbDiff.DbDiffWinClient.Forms.frmDialogBase
	{
		/// <summary>
		/// Spacing in pixels used by the generated rows: rows sit PROPERTYHEIGHT + DIFF = 24 pixels
		/// apart, so row index 3 starts at 8 + 3 * 24 = 80.
		/// </summary>
		protected const int DIFF = 6;

		protected const int PROPERTYNAMELEFT = 8;
		protected const int PROPERTYTOP = 8;
		/// <summary>
		/// Left edge of the value column: text boxes start DIFF pixels left of it, at 124, and
		/// labels are cut to 130 - 8 - 6 = 116 pixels so they end before it.
		/// </summary>
		protected const int PROPERTYVALUELEFT = 130;
		protected const int PROPERTYVALUEWIDTH = 300;
		protected const int PROPERTYHEIGHT = 18;

		#region Public methods
		public frmOptionsX()
		{
			InitializeComponent();
			// Runs after InitializeComponent; depend is filled once from the config current at
			// construction and is not rebuilt by Reset.
			InitializeDepend();
		}
		#endregion

		/// <summary>
		/// Inverts each option's ControlledBy into depend, mapping the controlling option's name to
		/// a comma-separated list of the options it drives. For example, if B and C are both
		/// controlled by A, the entry for A becomes "B" and then "B,C". Options with a blank
		/// ControlledBy are skipped.
		/// </summary>
		private void InitializeDepend()
		{
			string dependlist;
			foreach (CompareOption element in Config.Instance.CompareOptions.CompareOptionsList.Values)
			{
				if(element.ControlledBy.Trim().Length>0)
				{
					dependlist = string.Empty;
					if(depend.ContainsKey(element.ControlledBy))
					{
						dependlist = (string)depend[element.ControlledBy];
						// SortedList.Add throws on an existing key, so the old entry is removed
						// before the extended list is added back.
						depend.Remove(element.ControlledBy);
					}
					dependlist = (dependlist.Length==0?element.Name:string.Format("{0},{1}",dependlist,element.Name));
					depend.Add(element.ControlledBy,dependlist);
				}
			}
		}

		#region Tree
		/// <summary>
		/// Rebuilds the tree from scratch: two root nodes whose Tags name their pages, then one
		/// child under Compare options for each distinct non-blank UIType, with that child's page
		/// created along the way. tvOptions is sorted, so nodes appear in text order rather than
		/// insertion order.
		/// </summary>
		private void FillOptionTree()
		{
			StringCollection tmpNames = new StringCollection();
			tvOptions.Nodes.Clear();
			TreeNode tmpNode;
			TreeNode tmpCompareOptions = new TreeNode("Client options");
			tmpCompareOptions.Tag = "Client";
			tvOptions.Nodes.Add(tmpCompareOptions);
			tmpCompareOptions = new TreeNode("Compare options");
			tmpCompareOptions.Tag = "CompareOptions";
			tvOptions.Nodes.Add(tmpCompareOptions);
			CreateContainer(string.Empty,"Compare options","CompareOptions");

			foreach (CompareOption element in Config.Instance.CompareOptions.CompareOptionsList.Values)
			{
				// tmpNames keeps each UIType once, so options sharing a UIType share one page and
				// one node.
				if (element.UIType.Trim().Length>0 && !tmpNames.Contains(element.UIType))
				{
					tmpNames.Add(element.UIType);
					CreateContainer(string.Empty, element.UIType, element.UIType);
				}
			}
			foreach (string element in tmpNames)
			{
				tmpNode = new TreeNode(element); 
				tmpNode.Tag=element; 
				tmpCompareOptions.Nodes.Add(tmpNode); 
			};
			tvOptions.SelectedNode=tvOptions.Nodes[0];
		}

		/// <summary>
		/// Wraps a page in a GroupBox named and titled by text and tagged by tag. When no child of
		/// groupMain already carries this Tag, a scrolling panel with the same Tag is filled with
		/// that page's option controls, and the box is docked to fill groupMain; otherwise nothing
		/// is added and the returned box stays detached.
		/// </summary>
		private GroupBox CreateContainer(string name, string text, string tag)
		{
			GroupBox newOptionsContainer = new GroupBox();
			newOptionsContainer.Name = text;
			newOptionsContainer.Text = text;
			newOptionsContainer.Tag = tag;
			int i;
			for (i =0; i <groupMain.Controls.Count; i++)
				if(groupMain.Controls[i].Tag==newOptionsContainer.Tag) 
					break;
			if(i>=groupMain.Controls.Count)
			{
				Panel comparePanel = new Panel();
				comparePanel.AutoScroll = true; 
				comparePanel.Tag= newOptionsContainer.Tag; 
				// The panel's Tag must be set before filling, because FillOptionsContainer picks
				// the options by it.
				FillOptionsContainer(comparePanel);
				comparePanel.Dock = System.Windows.Forms.DockStyle.Fill;
				newOptionsContainer.Controls.Add(comparePanel);
				newOptionsContainer.Dock = System.Windows.Forms.DockStyle.Fill;
				groupMain.Controls.Add(newOptionsContainer);
			}
			return newOptionsContainer;
		}

		#endregion

		#region Control Handling
		/// <summary>
		/// Depth-first search from the form for a control with exactly this name; returns the first
		/// match in child order, or null when the name is null or not found.
		/// </summary>
		private Control FindControl(string name)
		{
			if(name==null) return null;
			return GetControlByName(this, name);
		}
		private Control GetControlByName(Control parentControl, string name)
		{
			if(parentControl==null) return null;
			if(parentControl.Name==name)
			{
				return parentControl;
			}
			else
			{
				if(parentControl.Controls!=null)
				{
					if(parentControl.Controls.Count>0)
					{
						foreach(Control tmpControl in parentControl.Controls)
						{
							Control tmpResultControl= GetControlByName(tmpControl, name);
							if(tmpResultControl!=null)
							{
								return tmpResultControl;
							}
						}
					}
				}
				return null;
			}
		}


		/// <summary>
		/// Creates the checkbox for one boolean option at row i. Its name is "chk" plus the option
		/// name, a prefix that the change handler and the load and save walks strip back off. It
		/// starts checked only when Value is "true" in any letter case.
		/// </summary>
		private CheckBox AddCheckBox(CompareOption option, Panel optionsPanel, bool isAnchor, int i)
		{
			CheckBox tmpCheckBox = new CheckBox();
			tmpCheckBox.Name = "chk"+option.Name.ToString();
			tmpCheckBox.Text = (option.Label.Trim().Length>0)?option.Label:option.Name;
			tmpCheckBox.Left = PROPERTYNAMELEFT; 
			tmpCheckBox.Height = PROPERTYHEIGHT;
			// The width fills the panel minus a 12-pixel right margin, measured at the panel's
			// width at creation time.
			tmpCheckBox.Width= optionsPanel.Width-tmpCheckBox.Left-12;

			tmpCheckBox.Top = PROPERTYTOP + i * (PROPERTYHEIGHT + DIFF);
			tmpCheckBox.CheckAlign= System.Drawing.ContentAlignment.MiddleLeft;
			tmpCheckBox.Checked = (option.Value.ToLower()=="true");
			tmpCheckBox.Visible = option.Visible;
			if(isAnchor)
			{
				tmpCheckBox.Anchor= (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
					| System.Windows.Forms.AnchorStyles.Right));
			}
			tmpCheckBox.BringToFront();
			// Only options that affect reload or recompare get the handler, so other checkboxes
			// never enter the recompare, reload or dependency logic.
			if (option.Recompare||option.Reload)
			{
				tmpCheckBox.CheckedChanged +=new EventHandler(tmpCheckBox_Change);
			}
			// The ToolTip is added to components, so it is disposed with the form.
			ToolTip toolTip = new ToolTip(this.components);
			toolTip.SetToolTip(tmpCheckBox,option.ToolTip);
			return tmpCheckBox;
		}

		/// <summary>
		/// Tracks whether a checkbox differs from its state at its first toggle: the first change
		/// adds its name, the next removes it, so after an even number of toggles no entry remains.
		/// Checkboxes listed in depend for this option are then set to the same state.
		/// </summary>
		private void tmpCheckBox_Change(object sender, System.EventArgs e)
		{
			CheckBox tmpCheckBox = (CheckBox)sender;
			string tmpName = tmpCheckBox.Name.Substring(3);
			if(Config.Instance.CompareOptions.CompareOptionsList[tmpName].Recompare)
			{
				if(!recompare.ContainsKey(tmpCheckBox.Name))
				{
					recompare.Add(tmpCheckBox.Name, tmpCheckBox.Checked);
				}
				else
				{
					recompare.Remove(tmpCheckBox.Name);
				}
			}
			if(Config.Instance.CompareOptions.CompareOptionsList[tmpName].Reload)
			{
				if(!reload.ContainsKey(tmpCheckBox.Name))
				{
					reload.Add(tmpCheckBox.Name, tmpCheckBox.Checked);
				}
				else
				{
					reload.Remove(tmpCheckBox.Name);
				}
			}
			// Setting Checked raises a dependent box's CheckedChanged only when its state actually
			// changes, so dependents that have this handler can cascade further down the chain.
			if(depend.ContainsKey(tmpName))
			{
				string tmpDependList = (string)depend[tmpName];
				string[] tmpListItems = tmpDependList.Split(',');
				CheckBox tmpDependCheckBox;
				for(int i=0; i<tmpListItems.Length; i++)
				{
					// Names in depend are option names, so the "chk" prefix is added back; a name
					// with no matching control is skipped by the null check.
					tmpDependCheckBox = (CheckBox)FindControl("chk"+tmpListItems[i]);
					if(tmpDependCheckBox!=null)
					{
						tmpDependCheckBox.Checked = tmpCheckBox.Checked;
					}
				}

			}
		}


		/// <summary>
		/// Creates the caption for a text option at row i, using the same top formula as
		/// checkboxes; isMiddleLeft picks middle-left alignment instead of top-left.
		/// </summary>
		private Label AddLabel(CompareOption option, bool isMiddleLeft, int i)
		{
			Label tmpLabel = new Label();
			tmpLabel.Name = "lbl"+option.Name;
			tmpLabel.Text = (option.Label.Length>0)?option.Label:option.Name;
			tmpLabel.Left = PROPERTYNAMELEFT; 
			tmpLabel.Height = PROPERTYHEIGHT;
			tmpLabel.Width= PROPERTYVALUELEFT-PROPERTYNAMELEFT - DIFF;
			tmpLabel.Top = PROPERTYTOP + i * (PROPERTYHEIGHT + DIFF);
			if(isMiddleLeft)
			{
				tmpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			}
			else
			{
				tmpLabel.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			}
			tmpLabel.Visible = option.Visible;
			return tmpLabel;
		}

		/// <summary>
		/// Creates the editable value box beside tmpLabel, 3 pixels above the label's top and
		/// stretched to the panel's right edge minus 12 pixels. For Recompare or Reload options the
		/// starting text is stored in textOriginal under the box name, and a second box with the
		/// same name would make that Add throw.
		/// </summary>
		private TextBox AddTextBox(CompareOption option, Panel optionsPanel,Label tmpLabel)
		{
			TextBox tmpTextBox = new TextBox();
			tmpTextBox.Name ="txt"+option.Name;
			tmpTextBox.Text = option.Value;
			tmpTextBox.Left = PROPERTYVALUELEFT - DIFF; 
			tmpTextBox.Height = PROPERTYHEIGHT;
			tmpTextBox.Top=tmpLabel.Top-3; 
			tmpTextBox.ReadOnly=false;
			tmpTextBox.Anchor= (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right));
			tmpTextBox.Width= optionsPanel.Width-tmpTextBox.Left-12;
			ToolTip toolTip = new ToolTip(this.components);
			toolTip.SetToolTip(tmpTextBox,option.ToolTip);
			if (option.Recompare||option.Reload)
			{
				tmpTextBox.TextChanged +=new EventHandler(tmpTextBox_Change);
				textOriginal.Add(tmpTextBox.Name, tmpTextBox.Text);
			}
			tmpTextBox.Visible = option.Visible;

			return tmpTextBox;
		}

		/// <summary>
		/// Keeps only the latest text per box name; the entry is removed first because
		/// SortedList.Add raises an exception on a duplicate key.
		/// </summary>
		private void tmpTextBox_Change(object sender, System.EventArgs e)
		{
			TextBox tmpTextBox = (TextBox)sender;
			if(textChanged.Contains(tmpTextBox.Name))
			{
				textChanged.Remove(tmpTextBox.Name);
			}
			textChanged.Add(tmpTextBox.Name, tmpTextBox.Text);
		}

		#endregion


		/// <summary>
		/// True when any reload checkbox differs from its first state, or when any edited text
		/// differs from its text at creation. For example, editing "10" to "100" and back to "10"
		/// leaves textChanged holding "10", which equals the original, so that box does not count.
		/// </summary>
		private bool tmpTextBoxReload()
		{
			bool tmpReturn = false;
			if(reload.Count>0)
			{
				tmpReturn = true;
			}
			else
			{
				for (int i=0; i<textChanged.Count; i++)
				{
					// Each edited text is compared with the original text recorded for the same
					// text box name.
					if(!Equals(textOriginal[textChanged.GetKey(i)], textChanged.GetByIndex(i)))
					{
						tmpReturn = true;
						break;
					}
				}
			}
			return tmpReturn;
		}

		public bool Reload
		{
			get
			{
				return tmpTextBoxReload();
			}
		}

		/// <summary>
		/// Counts only checkbox toggles; text box edits, even on Recompare options, are never
		/// considered here.
		/// </summary>
		public bool Recompare
		{
			get
			{
				return recompare.Count>0;
			}
		}
		/// <summary>
		/// Maps checkbox name to its Checked value at the first toggle; an entry exists only while
		/// the box differs from that state.
		/// </summary>
		private SortedList reload = new SortedList();
		private SortedList recompare = new SortedList();
		/// <summary>
		/// Maps text box name to its text at creation, filled only for Recompare or Reload options.
		/// </summary>
		private SortedList textOriginal = new SortedList();
		/// <summary>
		/// Maps text box name to its latest edited text.
		/// </summary>
		private SortedList textChanged = new SortedList();

		/// <summary>
		/// Maps a controlling option name to the comma-separated option names it sets, built by
		/// InitializeDepend.
		/// </summary>
		private SortedList depend = new SortedList();
		#region Panel Handling
		/// <summary>
		/// Collects the options for the panel's page: on the "CompareOptions" page those with a
		/// blank UIType, and on any other page those whose UIType equals the Tag exactly. They are
		/// keyed by RowNumber, so they lay out in row order, and two options on one page with the
		/// same RowNumber make Add throw.
		/// </summary>
		private void FillOptionsContainer(Panel optionsPanel)
		{
			SortedList tmpOptions = new SortedList();
			bool tmpResultCompareOptions;
			bool tmpResultUiType;
			foreach (CompareOption element in Config.Instance.CompareOptions.CompareOptionsList.Values)
			{
				tmpResultCompareOptions = (optionsPanel.Tag.ToString() == "CompareOptions" && element.UIType.Trim().Length==0);
				tmpResultUiType = (element.UIType == optionsPanel.Tag.ToString());
				if (tmpResultCompareOptions || tmpResultUiType)
				{
					tmpOptions.Add(element.RowNumber,element);
				}
			}
			// Visible options are added first and hidden ones second; the row counter restarts in
			// each call, so hidden controls reuse the top rows without being shown.
			AddControl(optionsPanel, tmpOptions, true);
			AddControl(optionsPanel, tmpOptions, false);
		}

		/// <summary>
		/// Adds controls for the options whose Visible flag equals the visible argument, each on
		/// the next row index. Checkboxes are anchored to the right only on the main Compare
		/// options page, and labels are middle-aligned only on UIType pages.
		/// </summary>
		private void AddControl(Panel optionsPanel, SortedList options, bool visible)
		{
			Label tmpLabel;
			TextBox tmpTextBox;
			CheckBox tmpCheckBox;
			bool tmpResultCompareOptions;
			bool tmpResultUiType;
			int i=0;
			foreach (CompareOption element in options.Values)
			{
				tmpResultCompareOptions = (optionsPanel.Tag.ToString().ToLower()=="compareoptions" && element.UIType.Trim().Length==0);
				tmpResultUiType = (element.UIType == optionsPanel.Tag.ToString());
				// Equivalent to element.Visible == visible.
				if ((element.Visible && visible != false)
					|| (!element.Visible && !visible))
				{
					switch(element.CompareOptionControlType)
					{
						case(CompareOptionControlType.CheckBoxControl):
						tmpCheckBox = AddCheckBox(element, optionsPanel, tmpResultCompareOptions, i);
						optionsPanel.Controls.Add(tmpCheckBox);
						break;

						case(CompareOptionControlType.TextBoxControl):
						tmpLabel = AddLabel(element, tmpResultUiType, i);
						optionsPanel.Controls.Add(tmpLabel);
						tmpTextBox = AddTextBox(element, optionsPanel, tmpLabel);
						optionsPanel.Controls.Add(tmpTextBox);
						break;

						default:
						// Any control type other than checkbox or text box stops page building
						// with an exception.
						throw new NotImplementedException("This control type is not implemented: "+element.CompareOptionControlType.ToString());
					}

					i++;
				}
			}
		}
		#endregion

		#region Load, Update
		protected override void UpdateFormView()
		{
			base.UpdateFormView();
			tvOptions.ExpandAll();
		}
		
		
		/// <summary>
		/// Writes the fixed Client checkboxes into Config, then walks every control to write the
		/// generated option values back. Checkboxes store "true" or "false" in lower case, which
		/// matches what AddCheckBox and LoadControlValues test.
		/// </summary>
		protected override void UpdateClassData()
		{
			base.UpdateClassData ();
			//save propertyvalues in classdata
			
			//General Options
			Config.Instance.IsCheckConstraintVisible = this.chkVisibleCheckConstraints.Checked;
			Config.Instance.IsForeignKeyVisible = this.chkVisibleForeignKeys.Checked;
			Config.Instance.IsFunctionsVisible = this.chkVisibleFunctions.Checked;
			Config.Instance.IsIndexesVisible = this.chkVisibleIndexes.Checked;
			Config.Instance.IsProceduresVisible = this.chkVisibleStoredProcedures.Checked;
			Config.Instance.IsTablesVisible = this.chkVisibleTables.Checked;
			Config.Instance.IsTriggersVisible = this.chkVisibleTriggers.Checked;
			Config.Instance.IsViewsVisible = this.chkVisibleViews.Checked;
			Config.Instance.AutoConnect = this.chkAutoConnect.Checked;
			this.SaveControlValues(this.Controls);
		}

		/// <summary>
		/// Reverse of UpdateClassData; the generated controls must already exist to receive values,
		/// so it runs after FillOptionTree.
		/// </summary>
		protected override void UpdateFormData()
		{
			base.UpdateFormData();
			//General Options
			chkVisibleCheckConstraints.Checked = Config.Instance.IsCheckConstraintVisible;
			chkVisibleForeignKeys.Checked = Config.Instance.IsForeignKeyVisible;
			chkVisibleFunctions.Checked = Config.Instance.IsFunctionsVisible;
			chkVisibleIndexes.Checked = Config.Instance.IsIndexesVisible;
			chkVisibleStoredProcedures.Checked =  Config.Instance.IsProceduresVisible;
			chkVisibleTables.Checked = Config.Instance.IsTablesVisible;
			chkVisibleTriggers.Checked = Config.Instance.IsTriggersVisible;
			chkVisibleViews.Checked = Config.Instance.IsViewsVisible;
			chkAutoConnect.Checked = Config.Instance.AutoConnect;
			this.LoadControlValues(this.Controls);
		}

		/// <summary>
		/// Loads the defaults of settings of its own into the existing controls, and then rebuilds
		/// the tree; the shared settings are put back at once, so they take the defaults only on
		/// OK and Cancel leaves them as they were. CreateContainer skips any panel that already
		/// exists, so no duplicate controls are added.
		/// </summary>
		private void Reset()
		{
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			Config settings = Config.Instance;
			Config.Instance = new Config();
			// AutoConnect is copied from the current settings so the reset leaves that checkbox as
			// it was.
			Config.Instance.AutoConnect = settings.AutoConnect;
			Config.Instance.SetCompareOptionsDefaults();
			Config.Instance.SetDbObjectVisibilityDefaults();
			UpdateFormData();
			FillOptionTree();	
			UpdateFormView();
			Config.Instance = settings;
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}

		/// <summary>
		/// Walks the control tree depth first and, for each checkbox or text box whose name after
		/// its three-letter prefix is a compare option key, shows that option's value. Setting
		/// Checked or Text raises the handlers of tracked controls when the value changes, so a
		/// Reset that loads different values is recorded in recompare, reload and textChanged.
		/// </summary>
		private void LoadControlValues(System.Windows.Forms.Control.ControlCollection controls)
		{
			string fieldName;
			foreach(System.Windows.Forms.Control control in controls)
			{
				if (control.Controls != null && control.Controls.Count > 0)
				{
					LoadControlValues(control.Controls);
				}
				if( control is System.Windows.Forms.CheckBox || control is System.Windows.Forms.TextBox)
				{
					if(control.Name.Length > 3)
					{
						fieldName = control.Name.Substring(3);
					}
					else
					{
						fieldName = "";
					}
					if(Config.Instance.CompareOptions.CompareOptionsList.ContainsKey(fieldName))
					{
						if( control is System.Windows.Forms.CheckBox)
						{
							((System.Windows.Forms.CheckBox)control).Checked = Config.Instance.CompareOptions.CompareOptionsList[fieldName].Value.ToLower()=="true";
						}
						else if( control is System.Windows.Forms.TextBox)
						{
							((System.Windows.Forms.TextBox)control).Text = Config.Instance.CompareOptions.CompareOptionsList[fieldName].Value;
						}
					}
				}
			}
		}

		/// <summary>
		/// Mirror of LoadControlValues, using the same name rule, but values flow from the controls
		/// into each option's Value.
		/// </summary>
		private void SaveControlValues(System.Windows.Forms.Control.ControlCollection controls)
		{
			string fieldName;
			foreach(System.Windows.Forms.Control control in controls)
			{
				if (control.Controls != null && control.Controls.Count > 0)
				{
					SaveControlValues(control.Controls);
				}
				if(control is System.Windows.Forms.CheckBox || control is System.Windows.Forms.TextBox)
				{
					if(control.Name.Length > 3)
					{
						fieldName = control.Name.Substring(3);
					}
					else
					{
						fieldName = "";
					}
					if(Config.Instance.CompareOptions.CompareOptionsList.ContainsKey(fieldName))
					{
						if(control is System.Windows.Forms.CheckBox)
						{
							Config.Instance.CompareOptions.CompareOptionsList[fieldName].Value = ((System.Windows.Forms.CheckBox)control).Checked.ToString().ToLower();
						}
						else if(control is System.Windows.Forms.TextBox)
						{
							Config.Instance.CompareOptions.CompareOptionsList[fieldName].Value = ((System.Windows.Forms.TextBox)control).Text;
						}
					}
				}
			}
		}
		#endregion

		#region Dispose()		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tvOptions = new System.Windows.Forms.TreeView();
			this.grpClient = new System.Windows.Forms.GroupBox();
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
			this.btnReset = new System.Windows.Forms.Button();
			this.groupMain.SuspendLayout();
			this.grpClient.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(432, 504);
			this.btnOk.Name = "btnOk";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(512, 504);
			this.btnCancel.Name = "btnCancel";
			// 
			// groupMain
			// 
			this.groupMain.Controls.Add(this.grpClient);
			this.groupMain.Controls.Add(this.tvOptions);
			this.groupMain.Name = "groupMain";
			this.groupMain.Size = new System.Drawing.Size(592, 496);
			// 
			// tvOptions
			// 
			this.tvOptions.Dock = System.Windows.Forms.DockStyle.Left;
			this.tvOptions.HideSelection = false;
			this.tvOptions.ImageIndex = -1;
			this.tvOptions.Location = new System.Drawing.Point(3, 16);
			this.tvOptions.Name = "tvOptions";
			this.tvOptions.SelectedImageIndex = -1;
			this.tvOptions.Size = new System.Drawing.Size(229, 477);
			this.tvOptions.Sorted = true;
			this.tvOptions.TabIndex = 0;
			this.tvOptions.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvOptions_AfterSelect);
			// 
			// grpClient
			// 
			this.grpClient.Controls.Add(this.chkAutoConnect);
			this.grpClient.Controls.Add(this.chkVisibleCheckConstraints);
			this.grpClient.Controls.Add(this.chkVisibleForeignKeys);
			this.grpClient.Controls.Add(this.chkVisibleIndexes);
			this.grpClient.Controls.Add(this.chkVisibleTriggers);
			this.grpClient.Controls.Add(this.chkVisibleFunctions);
			this.grpClient.Controls.Add(this.chkVisibleStoredProcedures);
			this.grpClient.Controls.Add(this.chkVisibleViews);
			this.grpClient.Controls.Add(this.chkVisibleTables);
			this.grpClient.Controls.Add(this.label8);
			this.grpClient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grpClient.Location = new System.Drawing.Point(232, 16);
			this.grpClient.Name = "grpClient";
			this.grpClient.Size = new System.Drawing.Size(357, 477);
			this.grpClient.TabIndex = 1;
			this.grpClient.TabStop = false;
			this.grpClient.Tag = "Client";
			this.grpClient.Text = "Client options";
			// 
			// chkAutoConnect
			// 
			this.chkAutoConnect.Location = new System.Drawing.Point(16, 24);
			this.chkAutoConnect.Name = "chkAutoConnect";
			this.chkAutoConnect.Size = new System.Drawing.Size(280, 24);
			this.chkAutoConnect.TabIndex = 33;
			this.chkAutoConnect.Text = "Autoconnect";
			// 
			// chkVisibleCheckConstraints
			// 
			this.chkVisibleCheckConstraints.Location = new System.Drawing.Point(24, 248);
			this.chkVisibleCheckConstraints.Name = "chkVisibleCheckConstraints";
			this.chkVisibleCheckConstraints.Size = new System.Drawing.Size(216, 24);
			this.chkVisibleCheckConstraints.TabIndex = 32;
			this.chkVisibleCheckConstraints.Text = "Check constraint";
			// 
			// chkVisibleForeignKeys
			// 
			this.chkVisibleForeignKeys.Location = new System.Drawing.Point(24, 224);
			this.chkVisibleForeignKeys.Name = "chkVisibleForeignKeys";
			this.chkVisibleForeignKeys.Size = new System.Drawing.Size(216, 24);
			this.chkVisibleForeignKeys.TabIndex = 31;
			this.chkVisibleForeignKeys.Text = "Foreign key";
			// 
			// chkVisibleIndexes
			// 
			this.chkVisibleIndexes.Location = new System.Drawing.Point(24, 200);
			this.chkVisibleIndexes.Name = "chkVisibleIndexes";
			this.chkVisibleIndexes.Size = new System.Drawing.Size(216, 24);
			this.chkVisibleIndexes.TabIndex = 30;
			this.chkVisibleIndexes.Text = "Index";
			// 
			// chkVisibleTriggers
			// 
			this.chkVisibleTriggers.Location = new System.Drawing.Point(24, 176);
			this.chkVisibleTriggers.Name = "chkVisibleTriggers";
			this.chkVisibleTriggers.Size = new System.Drawing.Size(216, 24);
			this.chkVisibleTriggers.TabIndex = 29;
			this.chkVisibleTriggers.Text = "Trigger";
			// 
			// chkVisibleFunctions
			// 
			this.chkVisibleFunctions.Location = new System.Drawing.Point(24, 152);
			this.chkVisibleFunctions.Name = "chkVisibleFunctions";
			this.chkVisibleFunctions.Size = new System.Drawing.Size(216, 24);
			this.chkVisibleFunctions.TabIndex = 28;
			this.chkVisibleFunctions.Text = "Function";
			// 
			// chkVisibleStoredProcedures
			// 
			this.chkVisibleStoredProcedures.Location = new System.Drawing.Point(24, 128);
			this.chkVisibleStoredProcedures.Name = "chkVisibleStoredProcedures";
			this.chkVisibleStoredProcedures.Size = new System.Drawing.Size(216, 24);
			this.chkVisibleStoredProcedures.TabIndex = 27;
			this.chkVisibleStoredProcedures.Text = "Stored procedure";
			// 
			// chkVisibleViews
			// 
			this.chkVisibleViews.Location = new System.Drawing.Point(24, 104);
			this.chkVisibleViews.Name = "chkVisibleViews";
			this.chkVisibleViews.Size = new System.Drawing.Size(216, 24);
			this.chkVisibleViews.TabIndex = 26;
			this.chkVisibleViews.Text = "View";
			// 
			// chkVisibleTables
			// 
			this.chkVisibleTables.Location = new System.Drawing.Point(24, 80);
			this.chkVisibleTables.Name = "chkVisibleTables";
			this.chkVisibleTables.Size = new System.Drawing.Size(216, 24);
			this.chkVisibleTables.TabIndex = 25;
			this.chkVisibleTables.Text = "Table";
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(16, 56);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(200, 23);
			this.label8.TabIndex = 24;
			this.label8.Text = "Visible database items";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnReset
			// 
			this.btnReset.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.btnReset.Location = new System.Drawing.Point(8, 502);
			this.btnReset.Name = "btnReset";
			this.btnReset.TabIndex = 3;
			this.btnReset.Text = "&Reset";
			this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
			// 
			// frmOptionsX
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(592, 533);
			this.Controls.Add(this.btnReset);
			this.Cursor = System.Windows.Forms.Cursors.Default;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
			this.MinimumSize = new System.Drawing.Size(600, 560);
			this.Name = "frmOptionsX";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "Options";
			this.Load += new System.EventHandler(this.frmOptionsX_Load);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.Controls.SetChildIndex(this.btnOk, 0);
			this.Controls.SetChildIndex(this.groupMain, 0);
			this.Controls.SetChildIndex(this.btnReset, 0);
			this.groupMain.ResumeLayout(false);
			this.grpClient.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Event Handler control
		/// <summary>
		/// The order matters: the pages and their controls are built before UpdateFormData loads
		/// values into them by name.
		/// </summary>
		private void frmOptionsX_Load(object sender, System.EventArgs e)
		{
			FillOptionTree();
			tvOptions.SelectedNode=tvOptions.Nodes[0];
			UpdateFormData();
			UpdateFormView();
		}

		/// <summary>
		/// Every page is docked to fill groupMain, so bringing the GroupBox whose Tag matches the
		/// node's Tag to the front is what switches the visible page.
		/// </summary>
		private void tvOptions_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			foreach(Control existingControl in groupMain.Controls)
			{
				if(existingControl is GroupBox)
				{
					if(existingControl.Tag == e.Node.Tag)
					{
						existingControl.BringToFront();
						break;
					}
				}
			}
		}

		private void btnReset_Click(object sender, System.EventArgs e)
		{
			if(MessageBox.Show("Are you sure?", "Reset compare options", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				Reset();
				tvOptions.SelectedNode=tvOptions.Nodes[0];
			}
		}

		private void btnOk_Click(object sender, System.EventArgs e)
		{
			// Config is written before DialogResult is set, and setting DialogResult closes the
			// modal dialog.
			this.UpdateClassData();
			this.DialogResult = DialogResult.OK;
		}
		#endregion
		
		private System.Windows.Forms.GroupBox grpClient;
		protected System.Windows.Forms.TreeView tvOptions;
		
		
		private System.Windows.Forms.CheckBox chkAutoConnect;
		
		private System.Windows.Forms.CheckBox chkVisibleCheckConstraints;
		
		private System.Windows.Forms.CheckBox chkVisibleForeignKeys;
		
		private System.Windows.Forms.CheckBox chkVisibleIndexes;
		
		private System.Windows.Forms.CheckBox chkVisibleTriggers;
		
		private System.Windows.Forms.CheckBox chkVisibleFunctions;
		
		private System.Windows.Forms.CheckBox chkVisibleStoredProcedures;
		
		private System.Windows.Forms.CheckBox chkVisibleViews;
		
		private System.Windows.Forms.CheckBox chkVisibleTables;
		
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Button btnReset;
	}
}
