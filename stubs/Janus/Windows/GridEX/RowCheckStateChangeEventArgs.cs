// Stands in for the Janus.Windows.GridEX library: arguments of RowCheckStateChanged (Row is null for the header selector).
using System;

namespace Janus.Windows.GridEX
{
	public class RowCheckStateChangeEventArgs : EventArgs
	{
		public RowCheckStateChangeEventArgs(GridEXRow row, bool isChecked) { Row = row; IsChecked = isChecked; }

		public GridEXRow Row { get; }

		public bool IsChecked { get; }
	}
}
