// Stands in for the Janus.Windows.GridEX library: arguments of EditingCell (Cancel keeps the cell read-only).
using System;

namespace Janus.Windows.GridEX
{
	public class EditingCellEventArgs : EventArgs
	{
		public EditingCellEventArgs(GridEXColumn column, object value) { Column = column; Value = value; }

		public GridEXColumn Column { get; }

		public object Value { get; }

		public bool Cancel { get; set; }
	}
}
