// Stands in for the Janus.Windows.GridEX library: arguments of LoadingRow / FormattingRow.
using System;

namespace Janus.Windows.GridEX
{
	public class RowLoadEventArgs : EventArgs
	{
		public RowLoadEventArgs(GridEXRow row) { Row = row; }

		public GridEXRow Row { get; }
	}
}
