/*
 * A DataGrid text column whose cells cannot be edited: Edit opens nothing, Commit writes no value
 * back and reports success, and Abort has nothing to undo. The three Paint overloads pass straight
 * to the base column, so cells draw as ordinary text.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;


namespace DbDiff.WinClient.Controls
{
	/// <summary>
	/// Summary description for DataGridROTextboxColumn.
	/// This is a read only text box column.
	/// </summary>
	public class DataGridROTextboxColumn : DataGridTextBoxColumn
	{
		public DataGridROTextboxColumn (PropertyDescriptor pcol): base()
		{
		}

		protected override void Abort (int RowNum)
		{
		}

		/// <summary>
		/// Returning true tells the grid the edit ended normally, so it moves on while the stored
		/// value stays unchanged.
		/// </summary>
		protected override bool Commit (CurrencyManager DataSource, int RowNum) 
		{
			return true;
		}

		protected override void Edit (CurrencyManager Source, int Rownum,
			Rectangle Bounds, bool ReadOnly, string InstantText, bool CellIsVisible)
		{
			// no edit
		}

		protected override void Paint (Graphics g, Rectangle Bounds, CurrencyManager Source, int RowNum)
		{
			base.Paint (g, Bounds, Source, RowNum);
		}

		protected override void Paint (Graphics g, Rectangle Bounds, CurrencyManager Source, int RowNum, bool AlignToRight)
		{
			base.Paint (g, Bounds, Source, RowNum, AlignToRight);
		}
		
		protected override void Paint (Graphics g, Rectangle Bounds, CurrencyManager Source, int RowNum, Brush BackBrush, Brush ForeBrush, bool AlignToRight)
		{
			base.Paint (g, Bounds, Source, RowNum, BackBrush, ForeBrush, AlignToRight);;
		}
	}
}
