/*
 * Shows each row's compare message as a small picture in a DataGrid column that cannot be edited.
 * The grid sizes its cells through the size and height overrides. Every Paint overload passes on
 * to the seven-argument one, which fills the background and then looks the row's value up in a
 * static table shared by all columns. Edit and Abort do nothing, and Commit reports success
 * because there is nothing to write back.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DbDiff.Common.Helper;

namespace DbDiff.WinClient.Controls
{
    /// <summary>
    /// A read-only column that paints, for the compare message (Msg) of the row, its image instead
    /// of its text. The images are blank.
    /// </summary>
    public class DataGridImageColumn : DataGridColumnStyle
    {
        /// <summary>
        /// Side of each image in pixels. Cells are four pixels larger to leave a two-pixel margin
        /// on each side, so 16 gives 20.
        /// </summary>
        private const int IMAGESIZE = 16;

        /// <summary>
        /// Keyed by the message text in the row's Msg value. One table serves every instance, and a
        /// message with no entry draws only the background.
        /// </summary>
        private static readonly Dictionary<string, Image> Images = new Dictionary<string, Image>
        {
            { CompareMsg.MsgSame, new Bitmap(IMAGESIZE, IMAGESIZE) },
            { CompareMsg.MsgDifferent, new Bitmap(IMAGESIZE, IMAGESIZE) },
            { CompareMsg.MsgIndexDifferent, new Bitmap(IMAGESIZE, IMAGESIZE) },
            { CompareMsg.MsgForKeyDifferent, new Bitmap(IMAGESIZE, IMAGESIZE) },
            { CompareMsg.MsgCheckConstraint, new Bitmap(IMAGESIZE, IMAGESIZE) },
            { CompareMsg.MsgDb1Missing, new Bitmap(IMAGESIZE, IMAGESIZE) },
            { CompareMsg.MsgDb2Missing, new Bitmap(IMAGESIZE, IMAGESIZE) },
            { CompareMsg.MsgDatabase, new Bitmap(IMAGESIZE, IMAGESIZE) },
            { CompareMsg.MsgServer, new Bitmap(IMAGESIZE, IMAGESIZE) }
        };

        public DataGridImageColumn(PropertyDescriptor pcol)
            : base(pcol)
        {
            ReadOnly = true;
        }

        protected override void Abort(int rowNum)
        {
        }

        protected override bool Commit(CurrencyManager dataSource, int rowNum)
        {
            return true;
        }

        protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly, string instantText, bool cellIsVisible)
        {
        }

        protected override Size GetPreferredSize(Graphics g, object value)
        {
            return new Size(IMAGESIZE + 4, IMAGESIZE + 4);
        }

        protected override int GetMinimumHeight()
        {
            return IMAGESIZE + 4;
        }

        protected override int GetPreferredHeight(Graphics g, object value)
        {
            return IMAGESIZE + 4;
        }

        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum)
        {
            Paint(g, bounds, source, rowNum, false);
        }

        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, bool alignToRight)
        {
            // With no brushes from the grid, this falls back to a white background.
            Paint(g, bounds, source, rowNum, Brushes.White, Brushes.Black, alignToRight);
        }

        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, Brush backBrush, Brush foreBrush, bool alignToRight)
        {
            g.FillRectangle(backBrush, bounds);
            Image image;
            // A value that is not a string is looked up as the empty string. A value with no entry
            // leaves just the filled background.
            if (Images.TryGetValue(GetColumnValueAtRow(source, rowNum) as string ?? string.Empty, out image))
            {
                // The image keeps its 16-pixel size, two pixels in from the left and centred
                // vertically: in a 20-pixel-high cell at Y 100 it is drawn at 100 + (20 - 16) / 2
                // = 102.
                g.DrawImage(image, bounds.X + 2, bounds.Y + (bounds.Height - IMAGESIZE) / 2, IMAGESIZE, IMAGESIZE);
            }
        }
    }
}
