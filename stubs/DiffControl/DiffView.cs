// Stand-in for the outside DiffControl side-by-side text diff view (namespace DiffControl). It shows two
// texts side by side and marks the lines that differ; the line diff comes from the NuGet package DiffPlex.
using System.Drawing;
using System.Windows.Forms;
using DiffPlex;
using DiffPlex.DiffBuilder;
using DiffPlex.DiffBuilder.Model;

namespace DiffControl
{
    /// <summary>
    /// Two read-only text panes, left and right. Lines only on the left are red, lines only on the
    /// right green, changed lines blue; a line missing on one side shows there as an empty line, so
    /// both panes stay aligned.
    /// </summary>
    public class DiffView : UserControl
    {
        private readonly RichTextBox _left;
        private readonly RichTextBox _right;

        public DiffView()
        {
            _left = CreatePane();
            _right = CreatePane();
            var split = new SplitContainer { Dock = DockStyle.Fill };
            split.Panel1.Controls.Add(_left);
            split.Panel2.Controls.Add(_right);
            Controls.Add(split);
        }

        /// <summary>
        /// Shows both texts with their differing lines marked.
        /// </summary>
        public void Init(string leftText, string rightText)
        {
            SideBySideDiffModel model = new SideBySideDiffBuilder(new Differ()).BuildDiffModel(leftText ?? string.Empty, rightText ?? string.Empty);
            Fill(_left, model.OldText);
            Fill(_right, model.NewText);
        }

        private static RichTextBox CreatePane()
        {
            return new RichTextBox
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                WordWrap = false,
                Font = new Font(FontFamily.GenericMonospace, 9f)
            };
        }

        private static void Fill(RichTextBox pane, DiffPaneModel model)
        {
            pane.Clear();
            foreach (DiffPiece line in model.Lines)
            {
                int start = pane.TextLength;
                pane.AppendText((line.Text ?? string.Empty) + "\n");
                if (line.Type == ChangeType.Unchanged || line.Type == ChangeType.Imaginary)
                {
                    continue;
                }
                pane.Select(start, pane.TextLength - start);
                pane.SelectionColor = line.Type == ChangeType.Deleted ? Color.Red
                    : line.Type == ChangeType.Inserted ? Color.Green : Color.Blue;
            }
            pane.Select(0, 0);
        }
    }
}
