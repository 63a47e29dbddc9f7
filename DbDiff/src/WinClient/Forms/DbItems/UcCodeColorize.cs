/*
 * Shows SQL text in a Scintilla editor with colouring and a right-click edit menu. Callers load
 * text through SetText, which leaves the editor read-only, and can allow editing again with
 * ReadOnly. The context menu is built during construction and is attached or detached through
 * CopyPasteEnabled. Its undo, redo and paste items are enabled or disabled each time it opens, and
 * several items call into the editor's undo, clipboard and selection objects.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ScintillaNet;

namespace DbDiff.WinClient.Forms.DbItems
{
    public class UcCodeColorize : UserControl
    {
        private readonly Scintilla config;
        #region Private Fields

        private ContextMenu contextMenu1;
        private MenuItem menuItem2;
        private MenuItem menuItem5;
        private MenuItem mnuCopy;
        private MenuItem mnuCut;
        private MenuItem mnuDelete;
        private MenuItem mnuPaste;
        private MenuItem mnuRedo;
        private MenuItem mnuSelectAll;
        private MenuItem mnuUndo;
        private Scintilla scintillaControl1;
        #endregion

        /// <summary>
        /// Only the CopyPasteEnabled setter writes this field, so it always matches whether the
        /// menu is attached.
        /// </summary>
        private bool copyPasteEnabled;
        public bool CopyPasteEnabled
        {
            get { return copyPasteEnabled; }
            set
            {
                copyPasteEnabled = value;
                // Turning copy and paste off removes the whole context menu, including undo and
                // select all.
                scintillaControl1.ContextMenu = copyPasteEnabled ? contextMenu1 : null;
            }
        }

        #region Constructors and Destructors

        /// <summary>
        /// Setting the property attaches the menu, as well as setting the flag.
        /// </summary>
        public UcCodeColorize()
        {
            InitializeComponent();
            CopyPasteEnabled = true;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Scintilla refuses text changes while read-only, so the flag is lifted only for the
        /// assignment. The control always ends up read-only, whatever its state was before.
        /// </summary>
        public void SetText(string text)
        {
            ReadOnly(false);
            scintillaControl1.Text = text;
            ReadOnly(true);
        }

        /// <summary>
        /// SetText uses this around each text assignment. A caller may pass false to let users
        /// edit, but the next SetText makes the control read-only again.
        /// </summary>
        public void ReadOnly(bool readOnly)
        {
            scintillaControl1.IsReadOnly = readOnly;
        }
        #endregion

        #region Event Handling

        private void CharAdded(Scintilla sender, int ch)
        {
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Undo, redo and paste are re-evaluated each time the menu opens, so they reflect the
        /// current buffer and clipboard.
        /// </summary>
        private void ContextMenu1_Popup(object sender, EventArgs e)
        {
            mnuUndo.Enabled = scintillaControl1.UndoRedo.CanUndo;
            mnuRedo.Enabled = scintillaControl1.UndoRedo.CanRedo;
            mnuPaste.Enabled = scintillaControl1.Clipboard.CanPaste;
        }

        /// <summary>
        /// The popup handler disables this item when nothing can be undone, so from the menu it
        /// runs only when an undo step exists.
        /// </summary>
        private void MnuUndo_Click(object sender, EventArgs e)
        {
            scintillaControl1.UndoRedo.Undo();
        }

        private void MnuRedo_Click(object sender, EventArgs e)
        {
            scintillaControl1.UndoRedo.Redo();
        }

        private void MnuCut_Click(object sender, EventArgs e)
        {
        }

        private void MnuCopy_Click(object sender, EventArgs e)
        {
            // Copying works while read-only, which is the state SetText leaves the control in.
            scintillaControl1.Clipboard.Copy();
        }

        private void MnuPaste_Click(object sender, EventArgs e)
        {
        }

        private void MnuDelete_Click(object sender, EventArgs e)
        {
        }

        private void MnuSelectAll_Click(object sender, EventArgs e)
        {
            // Selects the whole buffer, so a following Copy takes all of the loaded text.
            scintillaControl1.Selection.SelectAll();
        }
        #endregion

        #region Non Derived Methods

        /// <summary>
        /// The "mssql" lexer provides the SQL colouring. Line selection mode makes selections cover
        /// whole lines.
        /// </summary>
        private void InitializeComponent()
        {
            scintillaControl1 = new Scintilla();
            contextMenu1 = new ContextMenu();
            mnuUndo = new MenuItem();
            mnuRedo = new MenuItem();
            menuItem2 = new MenuItem();
            mnuCut = new MenuItem();
            mnuCopy = new MenuItem();
            mnuPaste = new MenuItem();
            mnuDelete = new MenuItem();
            menuItem5 = new MenuItem();
            mnuSelectAll = new MenuItem();
            SuspendLayout();
            // 
            // scintillaControl1
            // 
            scintillaControl1.Caret.CurrentLineBackgroundColor = Color.Silver;
            scintillaControl1.Caret.Position = 0;
            scintillaControl1.Caret.Style = CaretStyle.Line;
            scintillaControl1.Caret.HighlightCurrentLine = true;
            scintillaControl1.Caret.Width = 0;
            scintillaControl1.ContextMenu = contextMenu1;
            scintillaControl1.CurrentPos = 0;
            scintillaControl1.Dock = DockStyle.Fill;
            scintillaControl1.Indentation.IndentWidth = 0;
            scintillaControl1.IsReadOnly = false;
            scintillaControl1.Indentation.TabIndents = true;
            scintillaControl1.Location = new Point(0, 0);
            scintillaControl1.Margin = new Padding(0);
            scintillaControl1.Name = "scintillaControl1";
            scintillaControl1.Selection.Mode = ScintillaNet.SelectionMode.Lines;
            scintillaControl1.Size = new Size(704, 432);
            scintillaControl1.TabIndex = 0;
            scintillaControl1.Text = "scintillaControl1";
            scintillaControl1.Whitespace.Mode = WhitespaceMode.Invisible;
            scintillaControl1.Zoom = 0;
            // 
            //  ConfigurationManager
            //
            scintillaControl1.ConfigurationManager.Language = "mssql";
            // 
            // contextMenu1
            // 
            contextMenu1.MenuItems.AddRange(new[] { mnuUndo, mnuRedo, menuItem2, mnuCut, mnuCopy, mnuPaste, mnuDelete, menuItem5, mnuSelectAll });
            contextMenu1.Popup += ContextMenu1_Popup;
            // 
            // mnuUndo
            // 
            mnuUndo.Index = 0;
            mnuUndo.Shortcut = Shortcut.CtrlZ;
            mnuUndo.Text = "&Undo";
            mnuUndo.Click += MnuUndo_Click;
            // 
            // mnuRedo
            // 
            mnuRedo.Index = 1;
            mnuRedo.Text = "&Redo";
            mnuRedo.Click += MnuRedo_Click;
            // 
            // menuItem2
            // 
            menuItem2.Index = 2;
            menuItem2.Text = "-";
            // 
            // mnuCut
            // 
            mnuCut.Index = 3;
            mnuCut.Shortcut = Shortcut.CtrlX;
            mnuCut.Text = "Cu&t";
            mnuCut.Click += MnuCut_Click;
            // 
            // mnuCopy
            // 
            mnuCopy.Index = 4;
            mnuCopy.Shortcut = Shortcut.CtrlC;
            mnuCopy.Text = "Cop&y";
            mnuCopy.Click += MnuCopy_Click;
            // 
            // mnuPaste
            // 
            mnuPaste.Index = 5;
            mnuPaste.Shortcut = Shortcut.CtrlV;
            mnuPaste.Text = "&Paste";
            mnuPaste.Click += MnuPaste_Click;
            // 
            // mnuDelete
            // 
            mnuDelete.Index = 6;
            mnuDelete.Text = "&Delete";
            mnuDelete.Click += MnuDelete_Click;
            // 
            // menuItem5
            // 
            menuItem5.Index = 7;
            menuItem5.Text = "-";
            // 
            // mnuSelectAll
            // 
            mnuSelectAll.Index = 8;
            mnuSelectAll.Shortcut = Shortcut.CtrlA;
            mnuSelectAll.Text = "Select &All";
            mnuSelectAll.Click += MnuSelectAll_Click;
            // 
            // UcCodeColorize
            // 
            Controls.Add(scintillaControl1);
            Name = "UcCodeColorize";
            Size = new Size(704, 432);
            ResumeLayout(false);

        }
        #endregion

    }
}
