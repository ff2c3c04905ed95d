// Stands in for the Janus.Windows.GridEX library: arguments of CellEdited / LinkClicked.
using System;

namespace Janus.Windows.GridEX
{
	public class ColumnActionEventArgs : EventArgs
	{
		public ColumnActionEventArgs(GridEXColumn column) { Column = column; }

		public GridEXColumn Column { get; }
	}
}
