// Stand-in for the outside ScintillaNET 2.x code editor control (namespace ScintillaNet), which needs the
// native SciLexer.dll. It offers only the members the program calls (UcCodeColorize, UcExecInfo), over a
// RichTextBox; the language "mssql" colours T-SQL keywords.
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ScintillaNet
{
    public enum CaretStyle
    {
        Invisible,
        Line,
        Block
    }

    public enum SelectionMode
    {
        Stream,
        Rectangle,
        Lines
    }

    public enum WhitespaceMode
    {
        Invisible,
        VisibleAlways,
        VisibleAfterIndent
    }

    /// <summary>
    /// A code editor: a RichTextBox in a fixed-width font that colours keywords of its language.
    /// </summary>
    public class Scintilla : RichTextBox
    {
        private static readonly Regex SqlKeywords = new Regex(
            @"\b(ADD|ALL|ALTER|AND|ANY|AS|ASC|BEGIN|BETWEEN|BY|CASCADE|CASE|CHECK|CLUSTERED|COLLATE|COLUMN|COMMIT|CONSTRAINT|" +
            @"CREATE|CROSS|DATABASE|DECLARE|DEFAULT|DELETE|DESC|DISTINCT|DROP|ELSE|END|EXEC|EXECUTE|EXISTS|FOREIGN|FROM|" +
            @"FULL|FUNCTION|GO|GRANT|GROUP|HAVING|IDENTITY|IF|IN|INDEX|INNER|INSERT|INTO|IS|JOIN|KEY|LEFT|LIKE|NOCHECK|" +
            @"NONCLUSTERED|NOT|NULL|ON|OR|ORDER|OUTER|PRIMARY|PROC|PROCEDURE|REFERENCES|RETURN|RETURNS|RIGHT|ROLLBACK|RULE|" +
            @"SCHEMA|SELECT|SET|TABLE|THEN|TO|TRAN|TRANSACTION|TRIGGER|TRUNCATE|UNION|UNIQUE|UPDATE|USE|USER|VALUES|VIEW|" +
            @"WHEN|WHERE|WHILE|WITH)\b",
            RegexOptions.IgnoreCase | RegexOptions.Compiled);

        public Scintilla()
        {
            Font = new Font(FontFamily.GenericMonospace, 9f);
            WordWrap = false;
            Caret = new CaretInfo();
            Indentation = new IndentationInfo();
            Selection = new SelectionInfo(this);
            Whitespace = new WhitespaceInfo();
            ConfigurationManager = new ConfigurationManager(this);
            UndoRedo = new UndoRedoInfo(this);
            Clipboard = new ClipboardInfo(this);
        }

        public CaretInfo Caret { get; private set; }
        public IndentationInfo Indentation { get; private set; }
        public SelectionInfo Selection { get; private set; }
        public WhitespaceInfo Whitespace { get; private set; }
        public ConfigurationManager ConfigurationManager { get; private set; }
        public UndoRedoInfo UndoRedo { get; private set; }
        public ClipboardInfo Clipboard { get; private set; }

        public bool IsReadOnly
        {
            get { return ReadOnly; }
            set { ReadOnly = value; }
        }

        public int CurrentPos
        {
            get { return SelectionStart; }
            set { SelectionStart = value; }
        }

        /// <summary>
        /// Points added to the font size; 0 is the normal size. Kept only.
        /// </summary>
        public int Zoom { get; set; }

        /// <summary>
        /// Setting the text colours it in the current language.
        /// </summary>
        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                Colourise();
            }
        }

        /// <summary>
        /// Text set before the control had its window is coloured once it has one.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Colourise();
        }

        /// <summary>
        /// Colours the keywords of the language "mssql" (T-SQL); other languages stay plain.
        /// </summary>
        internal void Colourise()
        {
            if (ConfigurationManager == null || ConfigurationManager.Language != "mssql")
            {
                return;
            }
            bool readOnly = ReadOnly;
            ReadOnly = false;
            int start = SelectionStart;
            SelectAll();
            SelectionColor = ForeColor;
            foreach (Match match in SqlKeywords.Matches(base.Text))
            {
                Select(match.Index, match.Length);
                SelectionColor = Color.Blue;
            }
            Select(Math.Min(start, TextLength), 0);
            ClearUndo();
            ReadOnly = readOnly;
        }
    }

    /// <summary>
    /// Every property here is only stored and has no effect on the control, unlike ScintillaNET,
    /// where they change how the caret and current line are drawn; Position is also not tied to
    /// CurrentPos, whereas ScintillaNET's moves the caret.
    /// </summary>
    public class CaretInfo
    {
        public Color CurrentLineBackgroundColor { get; set; }
        public int Position { get; set; }
        public CaretStyle Style { get; set; }
        public bool HighlightCurrentLine { get; set; }
        public int Width { get; set; }
    }

    /// <summary>
    /// Both values are only stored, so indenting works as in a plain RichTextBox, unlike
    /// ScintillaNET, which uses them for indenting.
    /// </summary>
    public class IndentationInfo
    {
        public int IndentWidth { get; set; }
        public bool TabIndents { get; set; }
    }

    public class WhitespaceInfo
    {
        /// <summary>
        /// Only stored, so whitespace is never drawn, unlike ScintillaNET, which shows it as the
        /// mode says.
        /// </summary>
        public WhitespaceMode Mode { get; set; }
    }

    public class SelectionInfo
    {
        private readonly Scintilla _owner;

        internal SelectionInfo(Scintilla owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// Only stored; selecting stays the RichTextBox's stream selection whatever the mode,
        /// unlike ScintillaNET, where Rectangle and Lines change how text is selected.
        /// </summary>
        public SelectionMode Mode { get; set; }

        public void SelectAll()
        {
            _owner.SelectAll();
        }
    }

    public class ConfigurationManager
    {
        private readonly Scintilla _owner;
        private string _language;

        internal ConfigurationManager(Scintilla owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// The lexer language; "mssql" colours T-SQL. Setting it colours the current text.
        /// </summary>
        public string Language
        {
            get { return _language; }
            set
            {
                _language = value;
                _owner.Colourise();
            }
        }
    }

    public class UndoRedoInfo
    {
        private readonly Scintilla _owner;

        internal UndoRedoInfo(Scintilla owner)
        {
            _owner = owner;
        }

        public bool CanUndo
        {
            get { return _owner.CanUndo; }
        }

        public bool CanRedo
        {
            get { return _owner.CanRedo; }
        }

        public void Undo()
        {
            _owner.Undo();
        }

        public void Redo()
        {
            _owner.Redo();
        }
    }

    public class ClipboardInfo
    {
        private readonly Scintilla _owner;

        internal ClipboardInfo(Scintilla owner)
        {
            _owner = owner;
        }

        public bool CanPaste
        {
            get { return _owner.CanPaste(DataFormats.GetFormat(DataFormats.Text)); }
        }

        public void Copy()
        {
            _owner.Copy();
        }
    }
}
