// Stands in for the Janus.Windows.GridEX library: a format style (back colour, fore colour, font size) for rows and cells.
using System;
using System.Drawing;

namespace Janus.Windows.GridEX
{
	public class GridEXFormatStyle
	{
		private Color backColor = Color.Empty;
		private Color foreColor = Color.Empty;
		private float fontSize;

		internal event EventHandler Changed;

		public Color BackColor
		{
			get { return backColor; }
			set { backColor = value; Changed?.Invoke(this, EventArgs.Empty); }
		}

		public Color ForeColor
		{
			get { return foreColor; }
			set { foreColor = value; Changed?.Invoke(this, EventArgs.Empty); }
		}

		/// <summary>Font size in points; 0 keeps the grid's font.</summary>
		public float FontSize
		{
			get { return fontSize; }
			set { fontSize = value; Changed?.Invoke(this, EventArgs.Empty); }
		}

		internal void ApplyTo(System.Windows.Forms.DataGridViewCellStyle style, Font baseFont)
		{
			if (!backColor.IsEmpty)
			{
				style.BackColor = backColor;
			}
			if (!foreColor.IsEmpty)
			{
				style.ForeColor = foreColor;
			}
			if (fontSize > 0 && baseFont != null)
			{
				style.Font = new Font(baseFont.FontFamily, fontSize, baseFont.Style);
			}
		}
	}
}
