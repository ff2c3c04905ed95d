// Stands in for the Janus.Windows.GridEX library: prints a grid's visible columns and rows as a table.
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;

namespace Janus.Windows.GridEX
{
	public class GridEXPrintDocument : PrintDocument
	{
		private int nextRow;

		public GridEX GridEX { get; set; }

		/// <summary>
		/// This stub stores PrintCellBackground but never reads it and prints only black text,
		/// whereas in Janus it decides whether cell backgrounds are printed.
		/// </summary>
		public bool PrintCellBackground { get; set; }

		protected override void OnBeginPrint(PrintEventArgs e)
		{
			nextRow = 0;
			base.OnBeginPrint(e);
		}

		protected override void OnPrintPage(PrintPageEventArgs e)
		{
			base.OnPrintPage(e);
			if (GridEX == null)
			{
				return;
			}
			GridEXColumn[] columns = GridEX.RootTable.Columns.Where(c => c.Visible).ToArray();
			GridEXRow[] rows = GridEX.GetRows();
			Font font = GridEX.Font;
			Rectangle area = e.MarginBounds;
			float lineHeight = font.GetHeight(e.Graphics) + 4;
			float columnWidth = columns.Length == 0 ? area.Width : (float)area.Width / columns.Length;
			float y = area.Top;
			for (int c = 0; c < columns.Length; c++)
			{
				e.Graphics.DrawString(columns[c].Caption, font, Brushes.Black, new RectangleF(area.Left + c * columnWidth, y, columnWidth, lineHeight));
			}
			y += lineHeight;
			for (; nextRow < rows.Length && y + lineHeight <= area.Bottom; nextRow++, y += lineHeight)
			{
				for (int c = 0; c < columns.Length; c++)
				{
					string text = rows[nextRow].Cells[columns[c].Key].Text;
					e.Graphics.DrawString(text, font, Brushes.Black, new RectangleF(area.Left + c * columnWidth, y, columnWidth, lineHeight));
				}
			}
			e.HasMorePages = nextRow < rows.Length;
		}
	}
}
