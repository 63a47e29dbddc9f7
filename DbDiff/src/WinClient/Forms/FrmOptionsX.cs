/*
 * Runs the options dialog. It shows a fixed page of client settings and builds one page of
 * compare-option controls per distinct UIType at runtime, all from
 * ConfigInstance.Config.CompareOptions.CompareOptionsList. Each generated control is named with a
 * three-letter prefix plus the option name, and LoadControlValues and SaveControlValues use that
 * name to find its option again. On load, the tree and pages are built first and then filled from
 * the config. OK writes the controls back into the shared config, and the Reload and Recompare
 * properties report which watched options were changed.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DbDiff.Common.Comparer;
using DbDiff.Common.Helper;

namespace DbDiff.WinClient.Forms
{
    /// <summary>
    /// Overrides the UpdateFormView, UpdateClassData and UpdateFormData hooks of frmDialogBase, and
    /// adds option pages to groupMain at runtime next to the designer-built grpClient.
    /// </summary>
    public class FrmOptionsX : frmDialogBase
    {
        #region Constants

        /// <summary>
        /// Row layout for generated controls: a row's top is PROPERTYTOP + i * (PROPERTYHEIGHT +
        /// DIFF), so rows start at 8 and are 24 pixels apart.
        /// </summary>
        protected const int DIFF = 6;
        protected const int PROPERTYNAMELEFT = 8;
        protected const int PROPERTYTOP = 8;
        protected const int PROPERTYVALUELEFT = 130;
        protected const int PROPERTYVALUEWIDTH = 300;
        protected const int PROPERTYHEIGHT = 18;

        #endregion

        #region Instance variables

        #region Controls

        private Button btnReset;
        private GroupBox grpClient;
        private CheckBox chkAutoConnect;
        private CheckBox chkVisibleCheckConstraints;
        private CheckBox chkVisibleForeignKeys;
        private CheckBox chkVisibleIndexes;
        private CheckBox chkVisibleTriggers;
        private CheckBox chkVisibleFunctions;
        private CheckBox chkVisibleStoredProcedures;
        private CheckBox chkVisibleViews;
        private CheckBox chkVisibleTables;
        private Label label8;
        private TreeView treeViewOptions;

        protected TreeView TreeViewOptions 
        { 
            get { return this.treeViewOptions; } 
            set { this.treeViewOptions = value; } 
        }

        #endregion
        // all info about controls that caused reload or recompare
        private readonly SortedList reload = new SortedList();
        /// <summary>
        /// Keyed by checkbox name. An entry is present while the box has been toggled an odd number
        /// of times, so flipping a box back removes it.
        /// </summary>
        private readonly SortedList recompare = new SortedList();
        /// <summary>
        /// Text box name to its text at creation, recorded only for options flagged Recompare or
        /// Reload.
        /// </summary>
        private readonly SortedList textOriginal = new SortedList();
        /// <summary>
        /// Text box name to its latest text, overwritten on every edit of a watched text box.
        /// </summary>
        private readonly SortedList textChanged = new SortedList();
        /// <summary>
        /// Controlling option name to a comma-joined list of the options it controls, such as
        /// "B,C".
        /// </summary>
        private readonly SortedList depend = new SortedList();

        #endregion

        #region Constructror
        /// <summary>
        /// InitializeDepend runs once here and reads ConfigInstance.Config, so the config must
        /// already hold its compare options when the form is created.
        /// </summary>
        public FrmOptionsX()
        {
            InitializeComponent();
            this.InitializeDepend();
        }
        #endregion

        #region Properties

        /// <summary>
        /// True if any reload checkbox is toggled, or if any watched text box now differs from its
        /// original text.
        /// </summary>
        public bool Reload { get { return this.TmpTextBoxReload(); } }

        /// <summary>
        /// Only checkboxes feed this list, so edits in text boxes never make this true.
        /// </summary>
        public bool Recompare
        {
            get
            {
                return this.recompare.Count > 0;
            }
        }

        #endregion

        #region Form handling
        /// <summary>
        /// Expands the tree after the base view update so every UIType page node stays visible.
        /// </summary>
        protected override void UpdateFormView()
        {
            base.UpdateFormView();
            this.TreeViewOptions.ExpandAll();
        }

        /// <summary>
        /// Copies the client-page checkboxes into the config, then walks every control to store the
        /// generated compare-option values.
        /// </summary>
        protected override void UpdateClassData()
        {
            base.UpdateClassData();
            ConfigInstance.Config.IsCheckConstraintVisible = this.chkVisibleCheckConstraints.Checked;
            ConfigInstance.Config.IsForeignKeyVisible = this.chkVisibleForeignKeys.Checked;
            ConfigInstance.Config.IsFunctionsVisible = this.chkVisibleFunctions.Checked;
            ConfigInstance.Config.IsIndexesVisible = this.chkVisibleIndexes.Checked;
            ConfigInstance.Config.IsProceduresVisible = this.chkVisibleStoredProcedures.Checked;
            ConfigInstance.Config.IsTablesVisible = this.chkVisibleTables.Checked;
            ConfigInstance.Config.IsTriggersVisible = this.chkVisibleTriggers.Checked;
            ConfigInstance.Config.IsViewsVisible = this.chkVisibleViews.Checked;
            ConfigInstance.Config.AutoConnect = this.chkAutoConnect.Checked;
            this.SaveControlValues(this.Controls);
        }

        /// <summary>
        /// Sets the fixed checkboxes from the config first, then overwrites the generated option
        /// controls. This only reaches controls that FillOptionTree has already created.
        /// </summary>
        protected override void UpdateFormData()
        {
            base.UpdateFormData();
            this.chkVisibleCheckConstraints.Checked = ConfigInstance.Config.IsCheckConstraintVisible;
            this.chkVisibleForeignKeys.Checked = ConfigInstance.Config.IsForeignKeyVisible;
            this.chkVisibleFunctions.Checked = ConfigInstance.Config.IsFunctionsVisible;
            this.chkVisibleIndexes.Checked = ConfigInstance.Config.IsIndexesVisible;
            this.chkVisibleStoredProcedures.Checked = ConfigInstance.Config.IsProceduresVisible;
            this.chkVisibleTables.Checked = ConfigInstance.Config.IsTablesVisible;
            this.chkVisibleTriggers.Checked = ConfigInstance.Config.IsTriggersVisible;
            this.chkVisibleViews.Checked = ConfigInstance.Config.IsViewsVisible;
            this.chkAutoConnect.Checked = ConfigInstance.Config.AutoConnect;
            this.LoadControlValues(this.Controls);
        }

        #endregion
        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                    this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Methods

        /// <summary>
        /// Builds depend by grouping options under their ControlledBy name, in list order.
        /// </summary>
        private void InitializeDepend()
        {
            string dependList;
            foreach (var o in ConfigInstance.Config.CompareOptions.CompareOptionsList)
            {
                // An option with a blank ControlledBy is controlled by nothing and gets no entry.
                if (o.ControlledBy.Trim().Length == 0)
                {
                    continue;
                }
                dependList = null;
                if (this.depend.ContainsKey(o.ControlledBy))
                {
                    dependList = (string)this.depend[o.ControlledBy];
                    this.depend.Remove(o.ControlledBy);
                }
                // Appends to the existing list. With B and C both controlled by A, the first pass
                // stores "B" and the second stores "B,C".
                dependList = (string.IsNullOrEmpty(dependList)) ? o.Name : string.Format("{0},{1}", dependList, o.Name);
                this.depend.Add(o.ControlledBy, dependList);
            }
        }

        /// <summary>
        /// Rebuilds the two top tree nodes and a child node for each distinct UIType, and makes
        /// sure each matching page container exists in groupMain.
        /// </summary>
        private void FillOptionTree()
        {
            // Recreate TreeNodes of Compare options.
            var options = new StringCollection();
            this.TreeViewOptions.Nodes.Clear();
            var projectNode = new TreeNode("Client options") { Tag = "Client" };
            this.TreeViewOptions.Nodes.Add(projectNode);
            projectNode = new TreeNode("Compare options") { Tag = "CompareOptions" };
            this.TreeViewOptions.Nodes.Add(projectNode);

            // The general page holds options with a blank UIType, and its tag matches the "Compare
            // options" node.
            this.CreateContainer("Compare options", "CompareOptions");

            foreach (var o in ConfigInstance.Config.CompareOptions.CompareOptionsList)
            {
                // Skips blank UITypes and UITypes already seen, so each page is created once per
                // call.
                if (o.UIType.Trim().Length == 0 || options.Contains(o.UIType))
                {
                    continue;
                }
                options.Add(o.UIType);
                this.CreateContainer(o.UIType, o.UIType);
            }
            foreach (var o in options)
            {
                projectNode.Nodes.Add(new TreeNode(o) { Tag = o });
            }

            // The tree is Sorted, so "Client options" sorts before "Compare options" and is
            // selected first.
            this.TreeViewOptions.SelectedNode = this.TreeViewOptions.Nodes[0];
        }

        /// <summary>
        /// Wraps a new option panel in a GroupBox tagged like its tree node, and adds it only if no
        /// groupMain child already carries that Tag.
        /// </summary>
        private void CreateContainer(string text, string tag)
        {
            var groupControl = new GroupBox
            {
                Name = text,
                Text = text,
                Tag = tag
            };
            var i = 0;
            // The body runs only when the scan reaches the last child without a match. The new
            // group then becomes the next child, and its matching Tag ends the loop.
            while (i < this.groupMain.Controls.Count && this.groupMain.Controls[i++].Tag != groupControl.Tag)
            {
                Panel optionsPanel;
                if (i < this.groupMain.Controls.Count)
                {
                    continue;
                }
                optionsPanel = new Panel
                {
                    AutoScroll = true,
                    Tag = groupControl.Tag
                };
                // The panel is filled while it still has its default width, because AddCheckBox
                // and AddTextBox size controls from that width and rely on anchoring when it later
                // fills the group.
                this.FillOptionsContainer(optionsPanel);
                optionsPanel.Dock = DockStyle.Fill;
                groupControl.Controls.Add(optionsPanel);
                groupControl.Dock = DockStyle.Fill;
                this.groupMain.Controls.Add(groupControl);
            }
        }

        /// <summary>
        /// A null name yields null. Otherwise the first control with that name is returned,
        /// searching depth-first from the form.
        /// </summary>
        private Control FindControl(string name)
        {
            return name == null ? null : this.GetControlByName(this, name);
        }

        private Control GetControlByName(Control parentControl, string name)
        {
            if (parentControl == null)
            {
                return null;
            }
            if (parentControl.Name == name)
            {
                return parentControl;
            }
            // Checks each child subtree in order and stops at the first one that returns a match.
            return parentControl.Controls != null && parentControl.Controls.Count > 0 ? parentControl.Controls.Cast<Control>().Select(childControl => this.GetControlByName(childControl, name)).FirstOrDefault(tmpControl => tmpControl != null) : null;
        }

        /// <summary>
        /// Creates the checkbox for one option in row i. Its "chk" prefix is what
        /// TmpCheckBox_Change and the load and save walks strip off.
        /// </summary>
        private CheckBox AddCheckBox(CompareOption option, Panel optionsPanel, bool anchor, int i)
        {
            var tmpCheckbox = new CheckBox
            {
                Name = $"chk{option.Name}",
                Text = option.Label.Trim().Length > 0 ? option.Label : option.Name,
                Left = PROPERTYNAMELEFT,
                Height = PROPERTYHEIGHT
            };
            tmpCheckbox.Width = optionsPanel.Width - tmpCheckbox.Left - 12;
            // Row example: i = 2 gives 8 + 2 * (18 + 6) = 56.
            tmpCheckbox.Top = PROPERTYTOP + (i) * (PROPERTYHEIGHT + DIFF);
            tmpCheckbox.CheckAlign = ContentAlignment.MiddleLeft;
            // Compares case-insensitively, so "True" and "TRUE" check the box and any other value
            // leaves it clear.
            tmpCheckbox.Checked = (option.Value.ToLower() == "true");
            tmpCheckbox.Visible = option.Visible;
            if (anchor)
            {
                tmpCheckbox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            }
            tmpCheckbox.BringToFront();
            // Only options that need a reload or recompare are watched. Others change silently and
            // are picked up by SaveControlValues.
            if (option.Recompare || option.Reload)
            {
                tmpCheckbox.CheckedChanged += TmpCheckBox_Change;
            }
            ToolTip tmpToolTip = new ToolTip(this.components);
            tmpToolTip.SetToolTip(tmpCheckbox, option.ToolTip);
            return tmpCheckbox;
        }

        /// <summary>
        /// Toggles this box's entry in recompare and reload, then copies its new state to every
        /// option it controls.
        /// </summary>
        private void TmpCheckBox_Change(object sender, EventArgs e)
        {
            var checkBox = (CheckBox)sender;
            // Removes the "chk" prefix to recover the option name set in AddCheckBox.
            var optionName = checkBox.Name.Substring(3);
            var configIndex = ConfigInstance.Config.CompareOptions.CompareOptionsList.FindIndex(z => z.Name == optionName);
            if (ConfigInstance.Config.CompareOptions.CompareOptionsList[configIndex].Recompare)
            {
                // Toggle bookkeeping: checking a box adds its entry, and unchecking it again
                // removes the entry, so Recompare is false once all boxes are back where they
                // started.
                if (!this.recompare.ContainsKey(checkBox.Name))
                {
                    this.recompare.Add(checkBox.Name, checkBox.Checked);
                }
                else
                {
                    this.recompare.Remove(checkBox.Name);
                }
            }
            if (ConfigInstance.Config.CompareOptions.CompareOptionsList[configIndex].Reload)
            {
                if (!this.reload.ContainsKey(checkBox.Name))
                {
                    this.reload.Add(checkBox.Name, checkBox.Checked);
                }
                else
                {
                    this.reload.Remove(checkBox.Name);
                }
            }
            if (!this.depend.ContainsKey(optionName))
            {
                return;
            }
            // Setting Checked on a dependent raises its own CheckedChanged when the value changes,
            // so dependents that are themselves watched or controlling update in turn.
            var depends = ((string)depend[optionName]).Split(new[] { ',' });
            CheckBox chck;
            foreach (var d in depends)
            {
                chck = (CheckBox)this.FindControl($"chk{d}");
                if (chck != null)
                {
                    chck.Checked = checkBox.Checked;
                }
            }
        }

        /// <summary>
        /// Places the text box right of its label, 3 pixels higher so the text lines up, and
        /// stretches it to 12 pixels short of the panel edge.
        /// </summary>
        private TextBox AddTextBox(CompareOption option, Panel optionsPanel, Label tmpLabel)
        {
            var tmpTextBox = new TextBox
            {
                Name = $"txt{option.Name}",
                Text = option.Value,
                Left = 124,
                Height = PROPERTYHEIGHT,
                Top = tmpLabel.Top - 3,
                ReadOnly = false,
                Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right
            };
            tmpTextBox.Width = optionsPanel.Width - tmpTextBox.Left - 12;

            ToolTip tmpToolTip = new ToolTip(this.components);
            tmpToolTip.SetToolTip(tmpTextBox, option.ToolTip);

            if (option.Recompare || option.Reload)
            {
                tmpTextBox.TextChanged += TmpTextBox_Change;
                // The starting text is kept so TmpTextBoxReload can tell a real change from an
                // edit that was typed back.
                this.textOriginal.Add(tmpTextBox.Name, tmpTextBox.Text);
            }
            tmpTextBox.Visible = option.Visible;
            return tmpTextBox;
        }

        /// <summary>
        /// Keeps only the latest text per box by removing any earlier entry before adding.
        /// </summary>
        private void TmpTextBox_Change(object sender, EventArgs e)
        {
            var tb = (TextBox)sender;
            if (this.textChanged.Contains(tb.Name))
            {
                this.textChanged.Remove(tb.Name);
            }
            this.textChanged.Add(tb.Name, tb.Text);
        }

        /// <summary>
        /// Any reload checkbox entry decides at once. Otherwise the result is true at the first
        /// watched text box whose latest text differs from its original.
        /// </summary>
        private bool TmpTextBoxReload()
        {
            bool res = false;
            if (this.reload.Count > 0)
            {
                res = true;
            }
            else
            {
                for (int i = 0; i < this.textChanged.Count; i++)
                {
                    // Equals on the stored objects compares the two strings by value.
                    if (Equals(this.textOriginal[this.textChanged.GetKey(i)], this.textChanged.GetByIndex(i)))
                    {
                        continue;
                    }
                    res = true;
                    break;
                }
            }
            return res;
        }

        /// <summary>
        /// Collects the options for this panel's page. A blank UIType goes to the CompareOptions
        /// page and any other UIType to the page with the same tag.
        /// </summary>
        private void FillOptionsContainer(Panel optionsPanel)
        {
            var options = new SortedList();

            foreach (var o in ConfigInstance.Config.CompareOptions.CompareOptionsList)
            {
                bool onGeneralPage = o.UIType.Trim().Length == 0 && optionsPanel.Tag.ToString() == "CompareOptions";
                bool onTypePage = o.UIType == optionsPanel.Tag.ToString();
                if (!onGeneralPage && !onTypePage)
                {
                    continue;
                }
                // Options are sorted by RowNumber. SortedList.Add throws on a duplicate key, so
                // RowNumber must be unique within a page.
                options.Add(o.RowNumber, o);
            }
            // Visible options are laid out first, and hidden ones are added in a second pass.
            this.AddControl(optionsPanel, options, true);
            this.AddControl(optionsPanel, options, false);
        }

        /// <summary>
        /// Adds one row per option whose Visible matches the visible argument. The row counter
        /// restarts at 0 on each call.
        /// </summary>
        private void AddControl(Panel optionsPanel, SortedList options, bool visible)
        {
            var i = 0;
            foreach (CompareOption o in options.Values)
            {
                var onGeneralPage = optionsPanel.Tag.ToString().ToLower() == "compareoptions" && o.UIType.Trim().Length == 0;
                var onTypePage = o.UIType == optionsPanel.Tag.ToString();

                // Skips options whose visibility does not match this pass.
                if (o.Visible && !visible || !o.Visible && visible)
                {
                    continue;
                }

                switch (o.CompareOptionControlType)
                {
                    case CompareOptionControlType.CheckBox:
                        optionsPanel.Controls.Add(this.AddCheckBox(o, optionsPanel, onGeneralPage, i));
                        break;
                    case CompareOptionControlType.TextBox:
                        var label = AddLabel(o, onTypePage, i);
                        optionsPanel.Controls.Add(label);
                        optionsPanel.Controls.Add(this.AddTextBox(o, optionsPanel, label));
                        break;
                    default:
                        // Any control type other than CheckBox or TextBox stops page building with
                        // this exception.
                        throw new NotImplementedException(string.Format("This control type is not implemented: {0}", o.CompareOptionControlType));
                }
                // Counts only rows that were placed, so skipped options leave no gaps.
                i++;
            }
        }

        /// <summary>
        /// The label spans x 8 to 124, which is where AddTextBox starts its text box.
        /// </summary>
        private static Label AddLabel(CompareOption option, bool middleLeft, int i)
        {
            return new Label()
            {
                Name = string.Format("lbl{0}", option.Name),
                Text = option.Label.Length > 0 ? option.Label : option.Name,
                Left = PROPERTYNAMELEFT,
                Height = PROPERTYHEIGHT,
                Width = 116,
                Top = PROPERTYTOP + (i) * (PROPERTYHEIGHT + DIFF),
                TextAlign = middleLeft ? ContentAlignment.MiddleLeft : ContentAlignment.TopLeft,
                Visible = option.Visible,
            };
        }

        /// <summary>
        /// The form is refreshed from default settings of its own and the option pages are rebuilt;
        /// the shared settings are put back at once, so they take the defaults only on OK and
        /// Cancel leaves them as they were.
        /// </summary>
        private void Reset()
        {
            // The wait cursor covers the page rebuild.
            this.Cursor = Cursors.WaitCursor;
            Config settings = ConfigInstance.Config;
            // Keeps the stored AutoConnect value while the compare options start from a new
            // SqlCompareOptions.
            ConfigInstance.SetConfig(new Config { CompareOptions = new SqlCompareOptions(), AutoConnect = settings.AutoConnect });
            ConfigInstance.Config.SetDbObjectVisibilityDefaults();
            this.UpdateFormData();
            this.FillOptionTree();
            this.UpdateFormView();
            // Puts the original settings object back after the form has read the defaults.
            ConfigInstance.SetConfig(settings);
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Walks the whole control tree and sets each generated checkbox or text box from its
        /// option's stored value.
        /// </summary>
        private void LoadControlValues(Control.ControlCollection controls)
        {
            foreach (Control c in controls)
            {
                if (c.Controls != null && c.Controls.Count > 0)
                {
                    // Recurses into containers before the type test, so nested panels are reached.
                    this.LoadControlValues(c.Controls);
                }
                if (!(c is CheckBox) && !(c is TextBox))
                {
                    continue;
                }
                // Names of three characters or fewer map to an empty name, and controls whose name
                // matches no option, such as the fixed client checkboxes, are skipped.
                string optionName = c.Name.Length > 3 ? c.Name.Substring(3) : string.Empty;
                var configIndex = ConfigInstance.Config.CompareOptions.CompareOptionsList.FindIndex(z => z.Name == optionName);
                if (configIndex < 0)
                {
                    continue;
                }
                // Assigning Checked raises CheckedChanged only when the value differs, which can
                // toggle the recompare and reload entries.
                if (c is CheckBox)
                {
                    ((CheckBox)c).Checked = ConfigInstance.Config.CompareOptions.CompareOptionsList[configIndex].Value.ToLower() == "true";
                }
                else if (c is TextBox)
                {
                    c.Text = ConfigInstance.Config.CompareOptions.CompareOptionsList[configIndex].Value;
                }
            }
        }

        /// <summary>
        /// Mirrors LoadControlValues: it writes every matched checkbox or text box back into its
        /// option's Value.
        /// </summary>
        private void SaveControlValues(Control.ControlCollection controls)
        {
            foreach (Control c in controls)
            {
                if (c.Controls != null && c.Controls.Count > 0)
                {
                    this.SaveControlValues(c.Controls);
                }
                if (!(c is CheckBox) && !(c is TextBox))
                {
                    continue;
                }
                string name = c.Name.Length > 3 ? c.Name.Substring(3) : string.Empty;
                var configIndex = ConfigInstance.Config.CompareOptions.CompareOptionsList.FindIndex(z => z.Name == name);

                if (configIndex <= -1)
                {
                    continue;
                }
                if (c is CheckBox)
                {
                    // Stored as "true" or "false", the form that AddCheckBox and LoadControlValues
                    // read back.
                    ConfigInstance.Config.CompareOptions.CompareOptionsList[configIndex].Value = ((CheckBox)c).Checked.ToString().ToLower();
                }
                else if (c is TextBox)
                {
                    ConfigInstance.Config.CompareOptions.CompareOptionsList[configIndex].Value = c.Text;
                }
            }
        }

        #endregion

        /// <summary>
        /// The tree and pages are built before UpdateFormData, so the generated controls exist when
        /// their values are loaded.
        /// </summary>
        private void FrmOptionsX_Load(object sender, EventArgs e)
        {
            this.FillOptionTree();
            this.TreeViewOptions.SelectedNode = this.TreeViewOptions.Nodes[0];
            this.UpdateFormData();
            this.UpdateFormView();
        }

        /// <summary>
        /// Brings the first group in groupMain whose Tag matches the selected node to the front,
        /// making it the visible page.
        /// </summary>
        private void TvOptions_AfterSelect(object sender, TreeViewEventArgs e)
        {
            foreach (Control contr in this.groupMain.Controls.Cast<Control>().Where(c => c is GroupBox && c.Tag == e.Node.Tag))
            {
                contr.BringToFront();
                break;
            }
        }

        /// <summary>
        /// Resets only after the user confirms, then goes back to the first tree node.
        /// </summary>
        private void BtnReset_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure?", "Reset compare options", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.Reset();
                this.TreeViewOptions.SelectedNode = this.TreeViewOptions.Nodes[0];
            }
        }

        /// <summary>
        /// Writes all values into the shared config before closing with OK. Cancel never calls
        /// UpdateClassData.
        /// </summary>
        private void BtnOk_Click(object sender, EventArgs e)
        {
            this.UpdateClassData();
            this.DialogResult = DialogResult.OK;
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout. grpClient carries the "Client" tag that matches the "Client options"
        /// tree node, so selecting that node brings it to the front.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.TreeViewOptions = new TreeView();
            this.grpClient = new GroupBox();
            this.chkAutoConnect = new CheckBox();
            this.chkVisibleCheckConstraints = new CheckBox();
            this.chkVisibleForeignKeys = new CheckBox();
            this.chkVisibleIndexes = new CheckBox();
            this.chkVisibleTriggers = new CheckBox();
            this.chkVisibleFunctions = new CheckBox();
            this.chkVisibleStoredProcedures = new CheckBox();
            this.chkVisibleViews = new CheckBox();
            this.chkVisibleTables = new CheckBox();
            this.label8 = new Label();
            this.btnReset = new Button();
            this.groupMain.SuspendLayout();
            this.grpClient.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(432, 504);
            this.btnOk.Name = "btnOk";
            this.btnOk.Click += new EventHandler(this.BtnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(512, 504);
            this.btnCancel.Name = "btnCancel";
            // groupMain
            // 
            this.groupMain.Controls.Add(this.grpClient);
            this.groupMain.Controls.Add(this.TreeViewOptions);
            this.groupMain.Name = "groupMain";
            this.groupMain.Size = new System.Drawing.Size(592, 496);
            // tvOptions
            // 
            this.TreeViewOptions.Dock = DockStyle.Left;
            this.TreeViewOptions.HideSelection = false;
            this.TreeViewOptions.ImageIndex = -1;
            this.TreeViewOptions.Location = new System.Drawing.Point(3, 16);
            this.TreeViewOptions.Name = "tvOptions";
            this.TreeViewOptions.SelectedImageIndex = -1;
            this.TreeViewOptions.Size = new System.Drawing.Size(229, 477);
            this.TreeViewOptions.Sorted = true;
            this.TreeViewOptions.TabIndex = 0;
            this.TreeViewOptions.AfterSelect += new TreeViewEventHandler(this.TvOptions_AfterSelect);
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
            this.grpClient.Dock = DockStyle.Fill;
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
            this.label8.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnReset
            // 
            this.btnReset.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnReset.Location = new System.Drawing.Point(8, 502);
            this.btnReset.Name = "btnReset";
            this.btnReset.TabIndex = 3;
            this.btnReset.Text = "&Reset";
            this.btnReset.Click += new System.EventHandler(this.BtnReset_Click);
            // 
            // FrmOptionsX
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(592, 533);
            this.Controls.Add(this.btnReset);
            this.Cursor = Cursors.Default;
            this.FormBorderStyle = FormBorderStyle.Sizable;
            this.MinimumSize = new Size(600, 560);
            this.Name = "FrmOptionsX";
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.Text = "Options";
            this.Load += new EventHandler(this.FrmOptionsX_Load);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.btnOk, 0);
            this.Controls.SetChildIndex(this.groupMain, 0);
            this.Controls.SetChildIndex(this.btnReset, 0);
            this.groupMain.ResumeLayout(false);
            this.grpClient.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
